/*
 * Shows one capture's segments as a grid under a diagram that puts each distinct address on a
 * circle and links the address pairs of each row, with each link labelled by a metric the user
 * picks. Load builds a DataView over the shared DataSet table named by the filename plus
 * "_segments", filtered to one segment when one is given, and binds it to the grid. It then
 * applies saved column order and visibility and the matching menu checks, collects the distinct
 * addresses into uIP, fills the metric list and starts timerDraw. The diagram is drawn only in the
 * timer's tick, which places the nodes and then adds the links. Entering the control, resizing the
 * view, Rescale and a metric change only re-enable the timer, so uIP must be filled before any
 * tick runs. Column menu items save visibility through cSettings and apply it to the grid.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Northwoods.Go;

namespace DrareDor
{
	/// <summary>
	/// Summary description for ConversationMap.
	/// </summary>
	public class uMap : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Source of the localized captions, menu texts, tooltips and error titles.
		/// </summary>
		private ResourceManager resx = Properties.Resources.ResourceManager;
		/// <summary>
		/// Shared object whose ds holds the segment tables that Load and getMetric read.
		/// </summary>
		private Singleton sconn = Singleton.GetSingleton();
		/// <summary>
		/// View bound to the grid; getMetric reuses its RowFilter so the links cover the same rows
		/// as the grid.
		/// </summary>
		private System.Data.DataView dv = new DataView();
		/// <summary>
		/// Prefix of the table name; the table read is sFilename + "_segments".
		/// </summary>
		private string sFilename = "";
		/// <summary>
		/// Null means every segment is shown; any other value, including an empty string, becomes
		/// an equality filter on the segment column.
		/// </summary>
		private string sSegment = "";
		/// <summary>
		/// Distinct addresses from ip1 and ip2; index i sets node i's place on the circle, and the
		/// node text is the address that getMetric looks up.
		/// </summary>
		private string[] uIP;
		/// <summary>
		/// Stays true until the first tick, so metric changes made during Load do not re-enable the
		/// timer.
		/// </summary>
		private bool isLoading = true;

		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ToolStrip toolbarMain;
		private System.Windows.Forms.ToolStripButton tbRescale;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbPrint;
		private System.Windows.Forms.ToolStripSeparator tbDataSpace01;
		private System.Windows.Forms.ToolStripButton tbPreview;
		private System.Windows.Forms.ToolStripButton tbExport;
		private System.Windows.Forms.ToolStripSeparator tbDataSpace02;
		private System.Windows.Forms.ToolStripSplitButton tbColumns;
		private System.Windows.Forms.ToolStripMenuItem menuSegment;
		private System.Windows.Forms.ToolStripSeparator menuSpace01;
		private System.Windows.Forms.ToolStripMenuItem menuMetric;
		private System.Windows.Forms.ToolStripMenuItem menuProtocol;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem menuDuration;
		private System.Windows.Forms.ToolStripMenuItem menuRoundTrips;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuSourceIP;
		private System.Windows.Forms.ToolStripMenuItem menuDestinationIP;
		private System.Windows.Forms.ToolStripSeparator menuSpace02;
		private System.Windows.Forms.ToolStripMenuItem menuSource;
		private System.Windows.Forms.ToolStripMenuItem menuDestination;
		private System.Windows.Forms.ToolStripLabel status;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private C1.Win.C1FlexGrid.C1FlexGrid gSegments;
		private Northwoods.Go.GoView goView1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel lblMetric;
		private System.Windows.Forms.ToolStripComboBox cboMetric;
		/// <summary>
		/// Its Tick does all the drawing and turns the timer off again, so each enable gives one
		/// redraw.
		/// </summary>
		private System.Windows.Forms.Timer timerDraw;
		private System.Windows.Forms.ToolStripButton tbClipboard;
		private System.Windows.Forms.ToolStripMenuItem menuErrors;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem menuTotalBytes;
		private System.Windows.Forms.ToolStripMenuItem menuTotalFrames;
		private System.Windows.Forms.ToolStripMenuItem menuThroughput;
		private System.Windows.Forms.ToolStripMenuItem menuEndTime;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem menuStartTime;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Lays out the toolbar on top and a horizontal split with the diagram above the grid, uses
		/// thin docked panels as margins, and wires every event handler used below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uMap));
			this.menuStartTime = new System.Windows.Forms.ToolStripMenuItem();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.toolbarMain = new System.Windows.Forms.ToolStrip();
			this.lblMetric = new System.Windows.Forms.ToolStripLabel();
			this.cboMetric = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbRescale = new System.Windows.Forms.ToolStripButton();
			this.tbDataSpace02 = new System.Windows.Forms.ToolStripSeparator();
			this.tbExport = new System.Windows.Forms.ToolStripButton();
			this.tbClipboard = new System.Windows.Forms.ToolStripButton();
			this.tbDataSpace01 = new System.Windows.Forms.ToolStripSeparator();
			this.tbPreview = new System.Windows.Forms.ToolStripButton();
			this.tbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbColumns = new System.Windows.Forms.ToolStripSplitButton();
			this.menuSegment = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace01 = new System.Windows.Forms.ToolStripSeparator();
			this.menuMetric = new System.Windows.Forms.ToolStripMenuItem();
			this.menuProtocol = new System.Windows.Forms.ToolStripMenuItem();
			this.menuErrors = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuTotalFrames = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRoundTrips = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuTotalBytes = new System.Windows.Forms.ToolStripMenuItem();
			this.menuThroughput = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuDuration = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEndTime = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSource = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSourceIP = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace02 = new System.Windows.Forms.ToolStripSeparator();
			this.menuDestination = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDestinationIP = new System.Windows.Forms.ToolStripMenuItem();
			this.status = new System.Windows.Forms.ToolStripLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.goView1 = new Northwoods.Go.GoView();
			this.gSegments = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.timerDraw = new System.Windows.Forms.Timer(this.components);
			this.toolbarMain.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gSegments)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStartTime
			// 
			this.menuStartTime.CheckOnClick = true;
			this.menuStartTime.Name = "menuStartTime";
			this.menuStartTime.Size = new System.Drawing.Size(170, 22);
			this.menuStartTime.Text = "menuStartTime";
			this.menuStartTime.Click += new System.EventHandler(this.menuStartTime_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 334);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(541, 2);
			this.panel4.TabIndex = 25;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(2, 334);
			this.panel2.TabIndex = 26;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(539, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(2, 334);
			this.panel3.TabIndex = 27;
			// 
			// toolbarMain
			// 
			this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMetric,
            this.cboMetric,
            this.toolStripSeparator2,
            this.tbRescale,
            this.tbDataSpace02,
            this.tbExport,
            this.tbClipboard,
            this.tbDataSpace01,
            this.tbPreview,
            this.tbPrint,
            this.toolStripSeparator1,
            this.tbColumns,
            this.status});
			this.toolbarMain.Location = new System.Drawing.Point(2, 0);
			this.toolbarMain.Name = "toolbarMain";
			this.toolbarMain.Size = new System.Drawing.Size(537, 25);
			this.toolbarMain.TabIndex = 28;
			// 
			// lblMetric
			// 
			this.lblMetric.Name = "lblMetric";
			this.lblMetric.Size = new System.Drawing.Size(54, 22);
			this.lblMetric.Text = "lblMetric";
			// 
			// cboMetric
			// 
			this.cboMetric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMetric.Name = "cboMetric";
			this.cboMetric.Size = new System.Drawing.Size(121, 25);
			this.cboMetric.SelectedIndexChanged += new System.EventHandler(this.cboMetric_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbRescale
			// 
			this.tbRescale.Image = ((System.Drawing.Image)(resources.GetObject("tbRescale.Image")));
			this.tbRescale.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbRescale.Name = "tbRescale";
			this.tbRescale.Size = new System.Drawing.Size(66, 22);
			this.tbRescale.Text = "Rescale";
			this.tbRescale.Click += new System.EventHandler(this.tbRescale_Click);
			// 
			// tbDataSpace02
			// 
			this.tbDataSpace02.Name = "tbDataSpace02";
			this.tbDataSpace02.Size = new System.Drawing.Size(6, 25);
			// 
			// tbExport
			// 
			this.tbExport.Image = ((System.Drawing.Image)(resources.GetObject("tbExport.Image")));
			this.tbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbExport.Name = "tbExport";
			this.tbExport.Size = new System.Drawing.Size(60, 22);
			this.tbExport.Text = "Export";
			this.tbExport.Click += new System.EventHandler(this.tbExport_Click);
			// 
			// tbClipboard
			// 
			this.tbClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbClipboard.Image = ((System.Drawing.Image)(resources.GetObject("tbClipboard.Image")));
			this.tbClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbClipboard.Name = "tbClipboard";
			this.tbClipboard.Size = new System.Drawing.Size(23, 22);
			this.tbClipboard.Text = "toolStripButton5";
			this.tbClipboard.Click += new System.EventHandler(this.tbClipboard_Click);
			// 
			// tbDataSpace01
			// 
			this.tbDataSpace01.Name = "tbDataSpace01";
			this.tbDataSpace01.Size = new System.Drawing.Size(6, 25);
			// 
			// tbPreview
			// 
			this.tbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tbPreview.Image")));
			this.tbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbPreview.Name = "tbPreview";
			this.tbPreview.Size = new System.Drawing.Size(68, 22);
			this.tbPreview.Text = "Preview";
			this.tbPreview.Click += new System.EventHandler(this.tbPreview_Click);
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
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbColumns
			// 
			this.tbColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSegment,
            this.menuSpace01,
            this.menuMetric,
            this.toolStripMenuItem1,
            this.menuSource,
            this.menuSourceIP,
            this.menuSpace02,
            this.menuDestination,
            this.menuDestinationIP});
			this.tbColumns.Image = ((System.Drawing.Image)(resources.GetObject("tbColumns.Image")));
			this.tbColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbColumns.Name = "tbColumns";
			this.tbColumns.Size = new System.Drawing.Size(32, 22);
			this.tbColumns.Click += new System.EventHandler(this.tbColumns_Click);
			// 
			// menuSegment
			// 
			this.menuSegment.CheckOnClick = true;
			this.menuSegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuSegment.Name = "menuSegment";
			this.menuSegment.Size = new System.Drawing.Size(175, 22);
			this.menuSegment.Text = "menuSegment";
			this.menuSegment.Click += new System.EventHandler(this.menuSegment_Click);
			// 
			// menuSpace01
			// 
			this.menuSpace01.Name = "menuSpace01";
			this.menuSpace01.Size = new System.Drawing.Size(172, 6);
			// 
			// menuMetric
			// 
			this.menuMetric.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProtocol,
            this.menuErrors,
            this.toolStripMenuItem2,
            this.menuTotalFrames,
            this.menuRoundTrips,
            this.toolStripMenuItem7,
            this.menuTotalBytes,
            this.menuThroughput,
            this.toolStripSeparator3,
            this.menuDuration,
            this.menuStartTime,
            this.menuEndTime});
			this.menuMetric.Name = "menuMetric";
			this.menuMetric.Size = new System.Drawing.Size(175, 22);
			this.menuMetric.Text = "menuMetric";
			// 
			// menuProtocol
			// 
			this.menuProtocol.CheckOnClick = true;
			this.menuProtocol.Name = "menuProtocol";
			this.menuProtocol.Size = new System.Drawing.Size(170, 22);
			this.menuProtocol.Text = "menuProtocol";
			this.menuProtocol.Click += new System.EventHandler(this.menuProtocol_Click);
			// 
			// menuErrors
			// 
			this.menuErrors.CheckOnClick = true;
			this.menuErrors.Name = "menuErrors";
			this.menuErrors.Size = new System.Drawing.Size(170, 22);
			this.menuErrors.Text = "menuErrors";
			this.menuErrors.Click += new System.EventHandler(this.menuErrors_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
			// 
			// menuTotalFrames
			// 
			this.menuTotalFrames.CheckOnClick = true;
			this.menuTotalFrames.Name = "menuTotalFrames";
			this.menuTotalFrames.Size = new System.Drawing.Size(170, 22);
			this.menuTotalFrames.Text = "menuTotalFrames";
			this.menuTotalFrames.Click += new System.EventHandler(this.menuTotalFrames_Click);
			// 
			// menuRoundTrips
			// 
			this.menuRoundTrips.CheckOnClick = true;
			this.menuRoundTrips.Name = "menuRoundTrips";
			this.menuRoundTrips.Size = new System.Drawing.Size(170, 22);
			this.menuRoundTrips.Text = "menuRoundTrips";
			this.menuRoundTrips.Click += new System.EventHandler(this.menuRoundTrips_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(167, 6);
			// 
			// menuTotalBytes
			// 
			this.menuTotalBytes.CheckOnClick = true;
			this.menuTotalBytes.Name = "menuTotalBytes";
			this.menuTotalBytes.Size = new System.Drawing.Size(170, 22);
			this.menuTotalBytes.Text = "menuTotalBytes";
			this.menuTotalBytes.Click += new System.EventHandler(this.menuTotalBytes_Click);
			// 
			// menuThroughput
			// 
			this.menuThroughput.CheckOnClick = true;
			this.menuThroughput.Name = "menuThroughput";
			this.menuThroughput.Size = new System.Drawing.Size(170, 22);
			this.menuThroughput.Text = "menuThroughput";
			this.menuThroughput.Click += new System.EventHandler(this.menuThroughput_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
			// 
			// menuDuration
			// 
			this.menuDuration.CheckOnClick = true;
			this.menuDuration.Name = "menuDuration";
			this.menuDuration.Size = new System.Drawing.Size(170, 22);
			this.menuDuration.Text = "menuDuration";
			this.menuDuration.Click += new System.EventHandler(this.menuDuration_Click);
			// 
			// menuEndTime
			// 
			this.menuEndTime.CheckOnClick = true;
			this.menuEndTime.Name = "menuEndTime";
			this.menuEndTime.Size = new System.Drawing.Size(170, 22);
			this.menuEndTime.Text = "menuEndTime";
			this.menuEndTime.Click += new System.EventHandler(this.menuEndTime_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(172, 6);
			// 
			// menuSource
			// 
			this.menuSource.CheckOnClick = true;
			this.menuSource.Name = "menuSource";
			this.menuSource.Size = new System.Drawing.Size(175, 22);
			this.menuSource.Text = "menuSource";
			this.menuSource.Click += new System.EventHandler(this.menuSource_Click);
			// 
			// menuSourceIP
			// 
			this.menuSourceIP.CheckOnClick = true;
			this.menuSourceIP.Name = "menuSourceIP";
			this.menuSourceIP.Size = new System.Drawing.Size(175, 22);
			this.menuSourceIP.Text = "menuSourceIP";
			this.menuSourceIP.Click += new System.EventHandler(this.menuSourceIP_Click);
			// 
			// menuSpace02
			// 
			this.menuSpace02.Name = "menuSpace02";
			this.menuSpace02.Size = new System.Drawing.Size(172, 6);
			// 
			// menuDestination
			// 
			this.menuDestination.CheckOnClick = true;
			this.menuDestination.Name = "menuDestination";
			this.menuDestination.Size = new System.Drawing.Size(175, 22);
			this.menuDestination.Text = "menuDestination";
			this.menuDestination.Click += new System.EventHandler(this.menuDestination_Click);
			// 
			// menuDestinationIP
			// 
			this.menuDestinationIP.CheckOnClick = true;
			this.menuDestinationIP.Name = "menuDestinationIP";
			this.menuDestinationIP.Size = new System.Drawing.Size(175, 22);
			this.menuDestinationIP.Text = "menuDestinationIP";
			this.menuDestinationIP.Click += new System.EventHandler(this.menuDestinationIP_Click);
			// 
			// status
			// 
			this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(39, 22);
			this.status.Text = "Status";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(2, 25);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.goView1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.gSegments);
			this.splitContainer1.Size = new System.Drawing.Size(537, 309);
			this.splitContainer1.SplitterDistance = 222;
			this.splitContainer1.TabIndex = 29;
			// 
			// goView1
			// 
			this.goView1.AllowCopy = false;
			this.goView1.AllowDelete = false;
			this.goView1.AllowDragOut = false;
			this.goView1.AllowEdit = false;
			this.goView1.AllowInsert = false;
			this.goView1.AllowKey = false;
			this.goView1.AllowLink = false;
			this.goView1.AllowReshape = false;
			this.goView1.AllowResize = false;
			this.goView1.ArrowMoveLarge = 10F;
			this.goView1.ArrowMoveSmall = 1F;
			this.goView1.BackColor = System.Drawing.Color.White;
			this.goView1.BoundingHandlePenWidth = 4F;
			this.goView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.goView1.Location = new System.Drawing.Point(0, 0);
			this.goView1.MaximumSelectionCount = 1;
			this.goView1.Name = "goView1";
			this.goView1.PrimarySelectionColor = System.Drawing.Color.Red;
			this.goView1.Size = new System.Drawing.Size(537, 222);
			this.goView1.TabIndex = 35;
			this.goView1.Resize += new System.EventHandler(this.goView1_Resize);
			// 
			// gSegments
			// 
			this.gSegments.AllowEditing = false;
			this.gSegments.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.gSegments.ColumnInfo = "10,0,0,0,0,85,Columns:";
			this.gSegments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gSegments.ExtendLastCol = true;
			this.gSegments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.gSegments.Location = new System.Drawing.Point(0, 0);
			this.gSegments.Name = "gSegments";
			this.gSegments.Rows.Count = 1;
			this.gSegments.Rows.DefaultSize = 17;
			this.gSegments.Rows.MinSize = 18;
			this.gSegments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.gSegments.Size = new System.Drawing.Size(537, 83);
			this.gSegments.TabIndex = 33;
			// 
			// timerDraw
			// 
			this.timerDraw.Tick += new System.EventHandler(this.timerDraw_Tick);
			// 
			// uMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolbarMain);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Name = "uMap";
			this.Size = new System.Drawing.Size(541, 336);
			this.Load += new System.EventHandler(this.uMap_Load);
			this.Enter += new System.EventHandler(this.uMap_Enter);
			this.toolbarMain.ResumeLayout(false);
			this.toolbarMain.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gSegments)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Only stores the arguments; nothing is read from the DataSet until the Load event.
		/// </summary>
		public uMap(string filename, string segment)
		{
			sFilename = filename;
			sSegment = segment;
			//
			// Required for Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the grid and the address list in order; any exception shows a message and leaves
		/// the rest of the setup undone.
		/// </summary>
		private void uMap_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				string sAddresses = "";

				// A null segment gives an empty RowFilter, which getMetric detects by its zero
				// length.
				if( sSegment == null )
				{
					dv = new DataView(sconn.ds.Tables[sFilename + "_segments"], "", "ip1", DataViewRowState.CurrentRows);
				}
				else
				{
					// Doubling quotes keeps the filter valid: a segment named a'b becomes segment
					// = 'a''b'.
					dv = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment.Replace("'", "''") + "'", "ip1", DataViewRowState.CurrentRows);
				}
				// configGrid names columns by position 0 to 14, so binding must come first to give
				// the grid the table's columns.
				gSegments.DataSource = dv;

				configGrid();

				configureMenu();

				configureToolbar();

				int i = 1;
				// Example: rows (A,B) and (B,C) build "A,B,C,", which is trimmed and split into
				// {A,B,C}.
				foreach(DataRowView drv in dv)
				{
					i ++;
					// Each address is kept once, in order of first appearance. Commas mark both
					// ends of an entry in the list.
					if(!("," + sAddresses).Contains("," + drv["ip1"].ToString() + ","))
						sAddresses = sAddresses + drv["ip1"].ToString() + ",";

					if(!("," + sAddresses).Contains("," + drv["ip2"].ToString() + ","))
						sAddresses = sAddresses + drv["ip2"].ToString() + ",";

				}

				// With no rows sAddresses stays empty and Split yields one empty entry, so uIP always
				// has at least one element.
				sAddresses = sAddresses.TrimEnd(',');
				uIP = sAddresses.Split(','); 

				cboMetric.Items.Add("Protocol");
				cboMetric.Items.Add("Duration");
				cboMetric.Items.Add("Round Trips");
				cboMetric.Items.Add("Total Bytes");
				cboMetric.Items.Add("Errors");
				cboMetric.Items.Add("Frames");
				// This fires SelectedIndexChanged while isLoading is true, so the handler does
				// nothing here.
				cboMetric.SelectedIndex = 0;

				// The grid's one fixed header row is excluded; a header plus 12 data rows shows
				// "12 Segments".
				int cnt = gSegments.Rows.Count-1 ;
				
				status.Text = cnt.ToString() + " Segments";

				localizeUI();

				// The first drawing happens on the tick, where drawPoints sizes the circle from
				// goView1's current width and height.
				timerDraw.Enabled = true;

				Cursor.Current = Cursors.Default;
			}
			catch(Exception err)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Error: " + err.Message);
			}
		}

		/// <summary>
		/// Names the columns by position, so the table's column order must match the list below.
		/// </summary>
		private void configGrid()
		{
			try
			{	
				//names
				gSegments.Cols[0].Name = "filename";
				// Captions, widths, formats and alignments are then set by name and depend on
				// these names.
				gSegments.Cols[1].Name = "segment";
				gSegments.Cols[2].Name = "protocol";
				gSegments.Cols[3].Name = "errors";
				gSegments.Cols[4].Name = "roundtrips";
				gSegments.Cols[5].Name = "size";
				gSegments.Cols[6].Name = "throughput";
				gSegments.Cols[7].Name = "frames";
				gSegments.Cols[8].Name = "duration";
				gSegments.Cols[9].Name = "start_time";
				gSegments.Cols[10].Name = "end_time";
				gSegments.Cols[11].Name = "ip1";
				gSegments.Cols[12].Name = "host1";
				gSegments.Cols[13].Name = "ip2";
				gSegments.Cols[14].Name = "host2";

				//captions
				gSegments.Cols["filename"].Caption = resx.GetString("RES_0143");
				gSegments.Cols["segment"].Caption = resx.GetString("RES_0233");
				gSegments.Cols["protocol"].Caption = resx.GetString("RES_0103");
				gSegments.Cols["errors"].Caption = resx.GetString("RES_0176");
				gSegments.Cols["roundtrips"].Caption = resx.GetString("RES_0255");
				gSegments.Cols["size"].Caption = resx.GetString("RES_0209");
				gSegments.Cols["throughput"].Caption = resx.GetString("RES_0155");
				gSegments.Cols["frames"].Caption = resx.GetString("RES_0177");
				gSegments.Cols["duration"].Caption = resx.GetString("RES_0156");
				gSegments.Cols["start_time"].Caption = resx.GetString("RES_0127");
				gSegments.Cols["end_time"].Caption = resx.GetString("RES_0128");
				gSegments.Cols["ip1"].Caption = resx.GetString("RES_0211");
				gSegments.Cols["ip2"].Caption = resx.GetString("RES_0214");
				gSegments.Cols["host1"].Caption = resx.GetString("RES_0213");
				gSegments.Cols["host2"].Caption = resx.GetString("RES_0216");

				// widths
				gSegments.Cols["segment"].Width = 180;
				gSegments.Cols["protocol"].Width = 70;
				gSegments.Cols["errors"].Width = 70;
				gSegments.Cols["roundtrips"].Width = 70;
				gSegments.Cols["size"].Width = 70;
				gSegments.Cols["throughput"].Width = 70;
				gSegments.Cols["frames"].Width = 70;
				gSegments.Cols["duration"].Width = 70;
				gSegments.Cols["start_time"].Width = 170;
				gSegments.Cols["end_time"].Width = 170;
				gSegments.Cols["ip1"].Width = 100;
				gSegments.Cols["ip2"].Width = 100;
				gSegments.Cols["host1"].Width = 100;
				gSegments.Cols["host2"].Width = 100;

				//formats
				gSegments.Cols["errors"].Format = "#,##0";
				gSegments.Cols["roundtrips"].Format = "#,##0";
				gSegments.Cols["size"].Format = "#,##0.0 Kb";
				gSegments.Cols["throughput"].Format = "#,##0.0 Kbps";
				gSegments.Cols["frames"].Format = "#,##0";
				gSegments.Cols["duration"].Format = "#,##0.0 sec";
				// hh with tt gives a 12-hour clock with AM/PM, and fff shows milliseconds.
				gSegments.Cols["start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gSegments.Cols["end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";

				//alignments
				gSegments.Cols["segment"].TextAlign = TextAlignEnum.LeftCenter;
				gSegments.Cols["protocol"].TextAlign = TextAlignEnum.LeftCenter;
				gSegments.Cols["errors"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["roundtrips"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["size"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["throughput"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["frames"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["duration"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["start_time"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["end_time"].TextAlign = TextAlignEnum.RightCenter;
				gSegments.Cols["ip1"].TextAlign = TextAlignEnum.LeftCenter;
				gSegments.Cols["ip2"].TextAlign = TextAlignEnum.LeftCenter;
				gSegments.Cols["host1"].TextAlign = TextAlignEnum.LeftCenter;
				gSegments.Cols["host2"].TextAlign = TextAlignEnum.LeftCenter;

				// set column order and visibility
				cSettings settings = new cSettings();
				// Each saved row holds a column name, a target position and a visibility flag, and
				// the rows are applied in stored order.
				using(DataSet sCols = settings.loadColumns("map"))
				{
					DataTableReader sReader = sCols.CreateDataReader(sCols.Tables["map"]);
					if(sReader.HasRows)
					{
						while(sReader.Read())
						{
							// If this throws, for example on an unknown name, the catch ends the
							// loop and the remaining saved rows are not applied.
							gSegments.Cols[sReader.GetValue(0).ToString()].Move(Convert.ToInt16(sReader.GetValue(1)));
							gSegments.Cols[sReader.GetValue(0).ToString()].Visible = Convert.ToBoolean(sReader.GetValue(2));
						}
					}
					sReader.Close();
				}
				settings = null;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reads the same saved rows as configGrid and sets the matching menu check. Names without
		/// a menu item, such as filename, fall through the switch.
		/// </summary>
		private void configureMenu()
		{
			try
			{
				// set column visibility tags
				cSettings settings = new cSettings();
				using(DataSet sCols = settings.loadColumns("map"))
				{
					DataTableReader sReader = sCols.CreateDataReader(sCols.Tables["map"]);
					if(sReader.HasRows)
					{
						while(sReader.Read())
						{
							string maptag = sReader.GetValue(0).ToString();
							switch(maptag)
							{
								case "segment":
									menuSegment.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "host1":
									menuSource.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "ip1":
									menuSourceIP.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "host2":
									menuDestination.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "ip2":
									menuDestinationIP.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "protocol":
									menuProtocol.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "errors":
									menuErrors.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "frames":
									menuTotalFrames.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "roundtrips":
									menuRoundTrips.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "size":
									menuTotalBytes.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "throughput":
									menuThroughput.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "duration":
									menuDuration.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "start_time":
									menuStartTime.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
								case "end_time":
									menuEndTime.Checked = Convert.ToBoolean(sReader.GetValue(2));
									break;
							}
						}
					}
					sReader.Close();
				}
				settings = null;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clears the diagram and places pCount nodes evenly on a circle centred in the view.
		/// pCount must not exceed uIP's length.
		/// </summary>
		private void drawPoints(int pCount)
		{
			try
			{
				goView1.Document.Clear();
				int pNum = pCount;
				float radius = 0.0f;
				float[] pX = new float[pNum];
				float[] pY = new float[pNum];
				// Integer halves: a 401 by 300 view gives a centre of (200, 150).
				float vWidth = (goView1.Width/2);
				float vHeight = (goView1.Height/2);
				// The radius comes from the smaller half, less 20 for width or 40 for height: a
				// 400 by 300 view gives 150 - 40 = 110.
				if( vWidth < vHeight )
				{
					radius = vWidth - 20;
				}
				else
				{
					radius = vHeight - 40;
				}

				// The step is 360/pNum degrees, turned into radians. With 4 nodes and radius 110
				// the offsets are (110,0), (0,110), (-110,0) and (0,-110), rounded to whole
				// numbers and then shifted by the centre.
				for(int i = 0; i <= pNum - 1; i ++)
				{
					pX[i] = Convert.ToInt16(radius * System.Math.Cos(Math.PI * (360.0/pNum) / 180 * i));
					pY[i] = Convert.ToInt16(radius * System.Math.Sin(Math.PI * (360.0/pNum) / 180 * i));
					GoBasicNode node = new GoBasicNode();
					node.Location = new PointF(pX[i] + vWidth, pY[i] + vHeight);
					// getMetric finds each node again by this text, so node texts must equal the
					// uIP entries.
					node.Text = uIP[i].ToString();
					node.Editable = true;
					node.Brush = Brushes.Blue;
					goView1.Document.Add(node);
				}
				Cursor.Current = Cursors.Default;
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Adds one labelled link for each visible segment row, from the ip1 node to the ip2 node,
		/// so the nodes must already exist.
		/// </summary>
		private void getMetric()
		{
			string sMetric = String.Empty;
			string sSuffix = String.Empty;
			// The cases follow the order in which Load adds the combo items; reordering either
			// breaks the mapping.
			switch(cboMetric.SelectedIndex)
			{
				case 0:  
					sMetric = "protocol";
					sSuffix = "";
					break; 
				case 1:  
					sMetric = "duration";
					sSuffix = " sec";
					break;
				case 2:  
					sMetric = "roundtrips";
					sSuffix = " RT";
					break; 
				case 3:  
					sMetric = "size";
					sSuffix = " Kb";
					break;
				case 4:  
					sMetric = "errors";
					sSuffix = " Err";
					break;
				case 5:  
					sMetric = "frames";
					sSuffix = " Frm";
					break;
			}

			// For each address i, reads the rows whose ip1 is that address, sorted by ip2.
			for(int i = 0; i <= uIP.GetUpperBound(0); i++)
			{
				// Only the rows the map shows: a segment's map keeps its own segment filter.
				DataView sIPs = new DataView(sconn.ds.Tables[sFilename + "_segments"], (dv.RowFilter.Length > 0 ? "(" + dv.RowFilter + ") and " : "") + "ip1 = '" + uIP[i].ToString().Replace("'", "''") + "'", "ip2", DataViewRowState.CurrentRows);

				// For a segment map the filter reads (segment = 'x') and ip1 = 'A'; without a
				// segment only the ip1 test remains.
				foreach(DataRowView drIPs in sIPs)
				{	
					// uIP entries are distinct, so each row matches one j at most; every ip2 is in
					// uIP, so each row adds exactly one link, and two rows for the same pair draw
					// two links.
					for(int j = 0; j <= uIP.GetUpperBound(0); j++)
					{
						if(uIP[j].ToString() == drIPs["ip2"].ToString())
						{
							GoBasicNode pStart = (GoBasicNode)goView1.Document.FindNode(uIP[i].ToString());
							GoBasicNode pEnd = (GoBasicNode)goView1.Document.FindNode(uIP[j].ToString());
							GoLabeledLink link = new GoLabeledLink();
							link.FromPort = pStart.Port;
							link.ToPort = pEnd.Port;
							GoText linkText = new GoText();

							// Size and duration are rounded to one decimal: 12.36 shows as "12.4
							// Kb". Other metrics show their stored text plus the suffix, such as
							// "5 RT".
							if(sMetric == "size")
							{
								linkText.Text = System.Math.Round(Convert.ToDouble(drIPs[sMetric]),1).ToString() + sSuffix;
							}
							else if(sMetric == "duration")
							{
								linkText.Text = System.Math.Round(Convert.ToDouble(drIPs[sMetric]),1).ToString() + sSuffix;
							}
							else
							{
								linkText.Text = drIPs[sMetric].ToString() + sSuffix;
							}
							linkText.FontSize = 8;
							link.MidLabel = linkText;
							goView1.Document.LinksLayer.Add(link);
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns itself off first so each enable gives one redraw. Nodes must be drawn before
		/// getMetric, which looks them up to attach the links.
		/// </summary>
		private void timerDraw_Tick(object sender, System.EventArgs e)
		{
			goView1.Document.Clear();
			timerDraw.Enabled = false;
			drawPoints(uIP.GetUpperBound(0) + 1);
			isLoading = false;
			getMetric();
		}

		/// <summary>
		/// Like Resize and Rescale, this only asks for a redraw, and all requests made before the
		/// tick lead to a single drawing.
		/// </summary>
		private void uMap_Enter(object sender, System.EventArgs e)
		{
			timerDraw.Enabled = true;
		}

		private void goView1_Resize(object sender, System.EventArgs e)
		{
			timerDraw.Enabled = true;
		}

		private void tbRescale_Click(object sender, System.EventArgs e)
		{
			timerDraw.Enabled = true;
		}

		/// <summary>
		/// Print, preview and clipboard act on the diagram, not on the grid.
		/// </summary>
		private void tbPreview_Click(object sender, System.EventArgs e)
		{
			goView1.PrintPreview();
		}

		private void tbPrint_Click(object sender, System.EventArgs e)
		{
			goView1.Print();
		}

		private void tbClipboard_Click(object sender, System.EventArgs e)
		{
			goView1.CopyToClipboard(goView1.Document);
		}

		/// <summary>
		/// Exports the grid rows with their header row. The typed extension, not the chosen filter,
		/// picks the format; any other extension shows an error and nothing is saved.
		/// </summary>
		private void tbExport_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Title = "Export Conversation Map";
			sfd.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
			sfd.FilterIndex = 1; 
			try
			{
				if ( sfd.ShowDialog() == DialogResult.OK ) 
				{
					switch (Path.GetExtension(sfd.FileName).ToUpper())
					{
						case ".XLS" :
							gSegments.SaveGrid(sfd.FileName, FileFormatEnum.Excel, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells) ;
							break;
						case ".CSV" :
							gSegments.SaveGrid(sfd.FileName, FileFormatEnum.TextComma, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells) ;
							break;
						case ".TXT" :
							gSegments.SaveGrid(sfd.FileName, FileFormatEnum.TextTab, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells) ;
							break;
						default:
							MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
					}
					Cursor.Current = Cursors.Default;
					MessageBox.Show("The Conversation Map data has been successfully exported to " + sfd.FileName, "Export File Created", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Ignored until the first tick has cleared isLoading; after that, a new metric redraws the
		/// whole diagram.
		/// </summary>
		private void cboMetric_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!isLoading)
			{
				timerDraw.Enabled = true;
			}
		}

		/// <summary>
		/// Several menu items use the same resource keys as the grid captions in configGrid, so
		/// both show the same wording.
		/// </summary>
		private void localizeUI()
		{
			menuSegment.Text = resx.GetString("RES_0709");
			menuMetric.Text = resx.GetString("RES_0710");
			menuProtocol.Text = resx.GetString("RES_0103");
			menuErrors.Text = resx.GetString("RES_0176");
			menuRoundTrips.Text = resx.GetString("RES_0255");
			menuDuration.Text = resx.GetString("RES_0156");
			menuStartTime.Text = resx.GetString("RES_0127");
			menuEndTime.Text = resx.GetString("RES_0128");
			menuTotalBytes.Text = resx.GetString("RES_0712");
			menuThroughput.Text = resx.GetString("RES_0155");
			menuTotalFrames.Text = resx.GetString("RES_0159");
			menuSource.Text = resx.GetString("RES_0213");
			menuSourceIP.Text = resx.GetString("RES_0211");
			menuDestination.Text = resx.GetString("RES_0216");
			menuDestinationIP.Text = resx.GetString("RES_0214");
			lblMetric.Text = resx.GetString("RES_0711");
		}

		/// <summary>
		/// Saves first and changes the grid only if saving succeeds; on an error the grid keeps its
		/// state while the menu item stays toggled.
		/// </summary>
		private void setColumn(string module, string column, bool visible)
		{
			try
			{
				cSettings settings = new cSettings();
				settings.saveColumn(module, column, visible);
				gSegments.Cols[column].Visible = visible;
				settings = null;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// With CheckOnClick, Checked is already flipped when Click runs, so each handler passes
		/// the new state to setColumn.
		/// </summary>
		private void menuSegment_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "segment", menuSegment.Checked);
		}

		private void menuSource_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "host1", menuSource.Checked);
		}

		private void menuSourceIP_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "ip1", menuSourceIP.Checked);
		}

		private void menuDestination_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "host2", menuDestination.Checked);
		}

		private void menuDestinationIP_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "ip2", menuDestinationIP.Checked);
		}

		private void menuProtocol_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "protocol", menuProtocol.Checked);
		}

		private void menuErrors_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "errors", menuErrors.Checked);
		}

		private void menuRoundTrips_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "roundtrips", menuRoundTrips.Checked);
		}

		private void menuDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "duration", menuDuration.Checked);
		}

		private void menuStartTime_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "start_time", menuStartTime.Checked);
		}

		private void menuEndTime_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "end_time", menuEndTime.Checked);
		}

		private void menuTotalBytes_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "size", menuTotalBytes.Checked);
		}

		private void menuThroughput_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "throughput", menuThroughput.Checked);
		}

		private void menuTotalFrames_Click(object sender, System.EventArgs e)
		{
			setColumn("map", "frames", menuTotalFrames.Checked);
		}

		/// <summary>
		/// Clicking the button part also opens the column list, not only the arrow.
		/// </summary>
		private void tbColumns_Click(object sender, System.EventArgs e)
		{
			tbColumns.ShowDropDown();
		}

		/// <summary>
		/// Icon-only buttons get empty text so they show just their image, and their meaning moves
		/// to the tooltip.
		/// </summary>
		private void configureToolbar()
		{
			tbPreview.ToolTipText = resx.GetString("RES_0717");
			tbRescale.ToolTipText = resx.GetString("RES_0716");
			tbExport.Text = resx.GetString("RES_0105");
			tbExport.ToolTipText = resx.GetString("RES_0715");
			tbClipboard.Text = "";
			tbClipboard.ToolTipText = resx.GetString("RES_0125");
			tbPrint.Text = "";
			tbPrint.ToolTipText = resx.GetString("RES_0714");
			tbColumns.Text = "";
			tbColumns.ToolTipText = resx.GetString("RES_0108");
		}
	
	}
}
