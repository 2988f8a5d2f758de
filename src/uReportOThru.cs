/*
 * Shows per-object throughput from one capture as a horizontal bar chart above a grid of the same
 * rows. On Load it builds one DataView over the shared "<filename>_objects" table and binds it to
 * both the grid and the chart, so both show the same rows. If a segment is given, that view is
 * first narrowed to traffic between the segment's two addresses. Grid column order and visibility
 * and the column-chooser checks come from settings saved under the key "rptobjthru", and each
 * chooser click writes the new state back through setColumn. The chart paints its own category
 * labels, skipping any that would overlap, and the toolbar opens per-row dialogs, exports the
 * grid, copies or prints the chart.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;

using System.IO;

using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;

namespace DrareDor
{
	/// <summary>
	/// A UserControl whose controls are built by InitializeComponent; data loading waits for the
	/// Load event.
	/// </summary>
	public class uReportOThru : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        /// <summary>
        /// Check items in the tbColumns drop-down, grouped into submenus; each click handler passes
        /// the item's Checked state and one grid column name to setColumn.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuResponseStarted;
        private System.Windows.Forms.ToolStripMenuItem menuArrivalTime;
        private System.Windows.Forms.ToolStripMenuItem menuRequestStarted;
        private System.Windows.Forms.ToolStripMenuItem menuResponseEnded;
        private System.Windows.Forms.ToolStripMenuItem menuRequestIP;
        private System.Windows.Forms.ToolStripMenuItem menuRequestPort;
        private System.Windows.Forms.ToolStripSeparator menuSpace05;
        private System.Windows.Forms.ToolStripMenuItem menuRequest;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuFrames;
        private System.Windows.Forms.ToolStripMenuItem menuTotalFrames;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuRequestFrame;
        private System.Windows.Forms.ToolStripMenuItem menuResponseFrame;
        private System.Windows.Forms.ToolStripMenuItem menuServerDuration;
        private System.Windows.Forms.ToolStripMenuItem menuNetworkDuration;
        private System.Windows.Forms.ToolStripSeparator menuSpace03;
        private System.Windows.Forms.ToolStripSeparator menuSpace04;

		#region Controls

        /// <summary>
        /// Panel1 holds the toolbar and chart, Panel2 the grid; the thin docked margin panels leave
        /// a 2-pixel border on the left, right and bottom.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStrip toolbarMain;
		private System.Windows.Forms.ToolStripButton tbVertical;
		private System.Windows.Forms.ToolStripButton tbHorizontal;
		private System.Windows.Forms.ToolStripSeparator tbChartSpace01;
		private System.Windows.Forms.ToolStripButton tb3D;
		private System.Windows.Forms.ToolStripButton tbProperties;
		private System.Windows.Forms.ToolStripSeparator tbChartSpace02;
		private System.Windows.Forms.ToolStripButton tbDecode;
		private System.Windows.Forms.ToolStripButton tbCodes;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbExport;
		private System.Windows.Forms.ToolStripSplitButton tbClipboard;
        private System.Windows.Forms.ToolStripMenuItem menuOffice;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuBitmap;
        private System.Windows.Forms.ToolStripSeparator tbDataSpace02;
		private System.Windows.Forms.ToolStripButton tbPrint;
		private System.Windows.Forms.ToolStripSeparator tbDataSpace01;
		private System.Windows.Forms.ToolStripSplitButton tbColumns;
        private System.Windows.Forms.ToolStripMenuItem menuType;
        private System.Windows.Forms.ToolStripMenuItem menuName;
        private System.Windows.Forms.ToolStripSeparator menuSpace01;
        private System.Windows.Forms.ToolStripMenuItem menuErrors;
        private System.Windows.Forms.ToolStripMenuItem menuError;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuCode;
        private System.Windows.Forms.ToolStripMenuItem menuStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuProtocol;
        private System.Windows.Forms.ToolStripMenuItem menuSize;
        private System.Windows.Forms.ToolStripSeparator menuSpace02;
        private System.Windows.Forms.ToolStripMenuItem menuDuration;
        private System.Windows.Forms.ToolStripMenuItem menuTotalDuration;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuResponse;
        private System.Windows.Forms.ToolStripMenuItem menuResponseIP;
        private System.Windows.Forms.ToolStripMenuItem menuResponsePort;
        private System.Windows.Forms.ToolStripSeparator menuSpace06;
        private System.Windows.Forms.ToolStripMenuItem menuSequence;
        private System.Windows.Forms.ToolStripMenuItem menuAcknowledgement;
        private System.Windows.Forms.ToolStripLabel status;
        private System.Windows.Forms.Panel marginRight;
        private System.Windows.Forms.Panel marginLeft;
        private System.Windows.Forms.Panel marginBottom;

		#endregion

		/// <summary>
		/// Shared application resource table; every caption, tooltip, menu text and message title
		/// is read from it by key.
		/// </summary>
		private ResourceManager resx = global::DrareDor.Properties.Resources.ResourceManager;
		private C1.Win.C1Chart.C1Chart c1Chart1;
        private C1.Win.C1FlexGrid.C1FlexGrid gData;
		/// <summary>
		/// Process-wide holder whose DataSet supplies the "&lt;filename&gt;_objects" and
		/// "&lt;filename&gt;_segments" tables read on Load.
		/// </summary>
		private Singleton sconn = Singleton.GetSingleton();
        private System.Windows.Forms.ToolStripMenuItem menuThroughput;
        private System.Windows.Forms.ImageList iExtension;
		private System.Windows.Forms.ToolStripMenuItem menuResponseName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuRequestName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// The one view bound to both gData and c1Chart1; it is replaced on Load, and dv.Count
		/// feeds the status label.
		/// </summary>
		private DataView dv = new DataView();

		/// <summary>
		/// Given to the constructor and used on Load as the table-name prefix, so it must match the
		/// capture's table names exactly.
		/// </summary>
		private string sFilename;
		/// <summary>
		/// When null every object row is shown; otherwise it selects a row of the segments table
		/// whose two addresses narrow the view.
		/// </summary>
		private string sSegment;

		/// <summary>
		/// Standard designer disposal of the components container, which owns the iExtension image
		/// list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout. The chart's saved settings come from the PropBag resource, and
		/// the Interaction strings set here are overridden by configureChart. The designer texts on
		/// the buttons and menu items are replaced from resources by configureMenu and
		/// configureToolbar.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportOThru));
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuResponseStarted = new System.Windows.Forms.ToolStripMenuItem();
            this.menuArrivalTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRequestStarted = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResponseEnded = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRequestIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRequestPort = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace05 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRequestName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFrames = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTotalFrames = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRequestFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResponseFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.menuServerDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNetworkDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace03 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSpace04 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.tbVertical = new System.Windows.Forms.ToolStripButton();
            this.tbHorizontal = new System.Windows.Forms.ToolStripButton();
            this.tbChartSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.tb3D = new System.Windows.Forms.ToolStripButton();
            this.tbProperties = new System.Windows.Forms.ToolStripButton();
            this.tbChartSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDecode = new System.Windows.Forms.ToolStripButton();
            this.tbCodes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbExport = new System.Windows.Forms.ToolStripButton();
            this.tbClipboard = new System.Windows.Forms.ToolStripSplitButton();
            this.menuOffice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuBitmap = new System.Windows.Forms.ToolStripMenuItem();
            this.tbDataSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.tbDataSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.tbColumns = new System.Windows.Forms.ToolStripSplitButton();
            this.menuType = new System.Windows.Forms.ToolStripMenuItem();
            this.menuName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.menuErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuError = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProtocol = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuThroughput = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTotalDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuResponse = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResponseName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuResponseIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResponsePort = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace06 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAcknowledgement = new System.Windows.Forms.ToolStripMenuItem();
            this.status = new System.Windows.Forms.ToolStripLabel();
            this.gData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.marginRight = new System.Windows.Forms.Panel();
            this.marginLeft = new System.Windows.Forms.Panel();
            this.marginBottom = new System.Windows.Forms.Panel();
            this.iExtension = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.toolbarMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(191, 6);
            // 
            // menuResponseStarted
            // 
            this.menuResponseStarted.CheckOnClick = true;
            this.menuResponseStarted.Name = "menuResponseStarted";
            this.menuResponseStarted.Size = new System.Drawing.Size(194, 22);
            this.menuResponseStarted.Text = "menuResponseStarted";
            this.menuResponseStarted.Click += new System.EventHandler(this.menuResponseStarted_Click);
            // 
            // menuArrivalTime
            // 
            this.menuArrivalTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRequestStarted,
            this.toolStripMenuItem6,
            this.menuResponseStarted,
            this.menuResponseEnded});
            this.menuArrivalTime.Name = "menuArrivalTime";
            this.menuArrivalTime.Size = new System.Drawing.Size(198, 22);
            this.menuArrivalTime.Text = "menuArrivalTime";
            // 
            // menuRequestStarted
            // 
            this.menuRequestStarted.CheckOnClick = true;
            this.menuRequestStarted.Name = "menuRequestStarted";
            this.menuRequestStarted.Size = new System.Drawing.Size(194, 22);
            this.menuRequestStarted.Text = "menuRequestStarted";
            this.menuRequestStarted.Click += new System.EventHandler(this.menuRequestStarted_Click);
            // 
            // menuResponseEnded
            // 
            this.menuResponseEnded.CheckOnClick = true;
            this.menuResponseEnded.Name = "menuResponseEnded";
            this.menuResponseEnded.Size = new System.Drawing.Size(194, 22);
            this.menuResponseEnded.Text = "menuResponseEnded";
            this.menuResponseEnded.Click += new System.EventHandler(this.menuResponseEnded_Click);
            // 
            // menuRequestIP
            // 
            this.menuRequestIP.CheckOnClick = true;
            this.menuRequestIP.Name = "menuRequestIP";
            this.menuRequestIP.Size = new System.Drawing.Size(178, 22);
            this.menuRequestIP.Text = "menuRequestIP";
            this.menuRequestIP.Click += new System.EventHandler(this.menuRequestIP_Click);
            // 
            // menuRequestPort
            // 
            this.menuRequestPort.CheckOnClick = true;
            this.menuRequestPort.Name = "menuRequestPort";
            this.menuRequestPort.Size = new System.Drawing.Size(178, 22);
            this.menuRequestPort.Text = "menuRequestPort";
            this.menuRequestPort.Click += new System.EventHandler(this.menuRequestPort_Click);
            // 
            // menuSpace05
            // 
            this.menuSpace05.Name = "menuSpace05";
            this.menuSpace05.Size = new System.Drawing.Size(195, 6);
            // 
            // menuRequest
            // 
            this.menuRequest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRequestName,
            this.toolStripSeparator2,
            this.menuRequestIP,
            this.menuRequestPort});
            this.menuRequest.Name = "menuRequest";
            this.menuRequest.Size = new System.Drawing.Size(198, 22);
            this.menuRequest.Text = "menuRequest";
            // 
            // menuRequestName
            // 
            this.menuRequestName.CheckOnClick = true;
            this.menuRequestName.Name = "menuRequestName";
            this.menuRequestName.Size = new System.Drawing.Size(178, 22);
            this.menuRequestName.Text = "menuRequestName";
            this.menuRequestName.Click += new System.EventHandler(this.menuRequestName_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(195, 6);
            // 
            // menuFrames
            // 
            this.menuFrames.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTotalFrames,
            this.toolStripMenuItem5,
            this.menuRequestFrame,
            this.menuResponseFrame});
            this.menuFrames.Name = "menuFrames";
            this.menuFrames.Size = new System.Drawing.Size(198, 22);
            this.menuFrames.Text = "menuFrames";
            // 
            // menuTotalFrames
            // 
            this.menuTotalFrames.CheckOnClick = true;
            this.menuTotalFrames.Name = "menuTotalFrames";
            this.menuTotalFrames.Size = new System.Drawing.Size(188, 22);
            this.menuTotalFrames.Text = "menuTotalFrames";
            this.menuTotalFrames.Click += new System.EventHandler(this.menuTotalFrames_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(185, 6);
            // 
            // menuRequestFrame
            // 
            this.menuRequestFrame.CheckOnClick = true;
            this.menuRequestFrame.Name = "menuRequestFrame";
            this.menuRequestFrame.Size = new System.Drawing.Size(188, 22);
            this.menuRequestFrame.Text = "menuRequestFrame";
            this.menuRequestFrame.Click += new System.EventHandler(this.menuRequestFrame_Click);
            // 
            // menuResponseFrame
            // 
            this.menuResponseFrame.CheckOnClick = true;
            this.menuResponseFrame.Name = "menuResponseFrame";
            this.menuResponseFrame.Size = new System.Drawing.Size(188, 22);
            this.menuResponseFrame.Text = "menuResponseFrame";
            this.menuResponseFrame.Click += new System.EventHandler(this.menuResponseFrame_Click);
            // 
            // menuServerDuration
            // 
            this.menuServerDuration.CheckOnClick = true;
            this.menuServerDuration.Name = "menuServerDuration";
            this.menuServerDuration.Size = new System.Drawing.Size(192, 22);
            this.menuServerDuration.Text = "menuServerDuration";
            this.menuServerDuration.Click += new System.EventHandler(this.menuServerDuration_Click);
            // 
            // menuNetworkDuration
            // 
            this.menuNetworkDuration.CheckOnClick = true;
            this.menuNetworkDuration.Name = "menuNetworkDuration";
            this.menuNetworkDuration.Size = new System.Drawing.Size(192, 22);
            this.menuNetworkDuration.Text = "menuNetworkDuration";
            this.menuNetworkDuration.Click += new System.EventHandler(this.menuNetworkDuration_Click);
            // 
            // menuSpace03
            // 
            this.menuSpace03.Name = "menuSpace03";
            this.menuSpace03.Size = new System.Drawing.Size(195, 6);
            // 
            // menuSpace04
            // 
            this.menuSpace04.Name = "menuSpace04";
            this.menuSpace04.Size = new System.Drawing.Size(195, 6);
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
            this.splitContainer1.Size = new System.Drawing.Size(575, 412);
            this.splitContainer1.SplitterDistance = 292;
            this.splitContainer1.TabIndex = 39;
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
            this.c1Chart1.Size = new System.Drawing.Size(575, 267);
            this.c1Chart1.TabIndex = 63;
            this.c1Chart1.PaintPlotArea += new System.Windows.Forms.PaintEventHandler(this.c1Chart1_PaintPlotArea);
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
            this.tbDecode,
            this.tbCodes,
            this.toolStripSeparator1,
            this.tbExport,
            this.tbClipboard,
            this.tbDataSpace02,
            this.tbPrint,
            this.tbDataSpace01,
            this.tbColumns,
            this.status});
            this.toolbarMain.Location = new System.Drawing.Point(0, 0);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.Size = new System.Drawing.Size(575, 25);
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
            // tbDecode
            // 
            this.tbDecode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbDecode.Image = ((System.Drawing.Image)(resources.GetObject("tbDecode.Image")));
            this.tbDecode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDecode.Name = "tbDecode";
            this.tbDecode.Size = new System.Drawing.Size(23, 22);
            this.tbDecode.Text = "toolStripButton1";
            this.tbDecode.Click += new System.EventHandler(this.tbDecode_Click);
            // 
            // tbCodes
            // 
            this.tbCodes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCodes.Image = ((System.Drawing.Image)(resources.GetObject("tbCodes.Image")));
            this.tbCodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCodes.Name = "tbCodes";
            this.tbCodes.Size = new System.Drawing.Size(23, 22);
            this.tbCodes.Text = "toolStripButton2";
            this.tbCodes.Click += new System.EventHandler(this.tbCodes_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // tbDataSpace01
            // 
            this.tbDataSpace01.Name = "tbDataSpace01";
            this.tbDataSpace01.Size = new System.Drawing.Size(6, 25);
            // 
            // tbColumns
            // 
            this.tbColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuType,
            this.menuName,
            this.menuSpace01,
            this.menuErrors,
            this.toolStripMenuItem1,
            this.menuProtocol,
            this.menuSize,
            this.menuThroughput,
            this.menuSpace02,
            this.menuDuration,
            this.toolStripMenuItem4,
            this.menuFrames,
            this.menuSpace03,
            this.menuArrivalTime,
            this.menuSpace05,
            this.menuRequest,
            this.menuSpace04,
            this.menuResponse,
            this.menuSpace06,
            this.menuSequence,
            this.menuAcknowledgement});
            this.tbColumns.Image = ((System.Drawing.Image)(resources.GetObject("tbColumns.Image")));
            this.tbColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbColumns.Name = "tbColumns";
            this.tbColumns.Size = new System.Drawing.Size(32, 22);
            this.tbColumns.Click += new System.EventHandler(this.tbColumns_Click);
            // 
            // menuType
            // 
            this.menuType.CheckOnClick = true;
            this.menuType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuType.Name = "menuType";
            this.menuType.Size = new System.Drawing.Size(198, 22);
            this.menuType.Text = "menuType";
            this.menuType.Click += new System.EventHandler(this.menuType_Click);
            // 
            // menuName
            // 
            this.menuName.CheckOnClick = true;
            this.menuName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuName.Name = "menuName";
            this.menuName.Size = new System.Drawing.Size(198, 22);
            this.menuName.Text = "menuName";
            this.menuName.Click += new System.EventHandler(this.menuName_Click);
            // 
            // menuSpace01
            // 
            this.menuSpace01.Name = "menuSpace01";
            this.menuSpace01.Size = new System.Drawing.Size(195, 6);
            // 
            // menuErrors
            // 
            this.menuErrors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuError,
            this.toolStripMenuItem2,
            this.menuCode,
            this.menuStatus});
            this.menuErrors.Name = "menuErrors";
            this.menuErrors.Size = new System.Drawing.Size(198, 22);
            this.menuErrors.Text = "menuErrors";
            // 
            // menuError
            // 
            this.menuError.CheckOnClick = true;
            this.menuError.Name = "menuError";
            this.menuError.Size = new System.Drawing.Size(142, 22);
            this.menuError.Text = "menuError";
            this.menuError.Click += new System.EventHandler(this.menuError_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(139, 6);
            // 
            // menuCode
            // 
            this.menuCode.CheckOnClick = true;
            this.menuCode.Name = "menuCode";
            this.menuCode.Size = new System.Drawing.Size(142, 22);
            this.menuCode.Text = "menuCode";
            this.menuCode.Click += new System.EventHandler(this.menuCode_Click);
            // 
            // menuStatus
            // 
            this.menuStatus.CheckOnClick = true;
            this.menuStatus.Name = "menuStatus";
            this.menuStatus.Size = new System.Drawing.Size(142, 22);
            this.menuStatus.Text = "menuStatus";
            this.menuStatus.Click += new System.EventHandler(this.menuStatus_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 6);
            // 
            // menuProtocol
            // 
            this.menuProtocol.CheckOnClick = true;
            this.menuProtocol.Name = "menuProtocol";
            this.menuProtocol.Size = new System.Drawing.Size(198, 22);
            this.menuProtocol.Text = "menuProtocol";
            this.menuProtocol.Click += new System.EventHandler(this.menuProtocol_Click);
            // 
            // menuSize
            // 
            this.menuSize.CheckOnClick = true;
            this.menuSize.Name = "menuSize";
            this.menuSize.Size = new System.Drawing.Size(198, 22);
            this.menuSize.Text = "menuSize";
            this.menuSize.Click += new System.EventHandler(this.menuSize_Click);
            // 
            // menuThroughput
            // 
            this.menuThroughput.CheckOnClick = true;
            this.menuThroughput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuThroughput.Name = "menuThroughput";
            this.menuThroughput.Size = new System.Drawing.Size(198, 22);
            this.menuThroughput.Text = "menuThroughput";
            this.menuThroughput.Click += new System.EventHandler(this.menuThroughput_Click);
            // 
            // menuSpace02
            // 
            this.menuSpace02.Name = "menuSpace02";
            this.menuSpace02.Size = new System.Drawing.Size(195, 6);
            // 
            // menuDuration
            // 
            this.menuDuration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTotalDuration,
            this.toolStripMenuItem3,
            this.menuServerDuration,
            this.menuNetworkDuration});
            this.menuDuration.Name = "menuDuration";
            this.menuDuration.Size = new System.Drawing.Size(198, 22);
            this.menuDuration.Text = "menuDuration";
            // 
            // menuTotalDuration
            // 
            this.menuTotalDuration.CheckOnClick = true;
            this.menuTotalDuration.Name = "menuTotalDuration";
            this.menuTotalDuration.Size = new System.Drawing.Size(192, 22);
            this.menuTotalDuration.Text = "menuTotalDuration";
            this.menuTotalDuration.Click += new System.EventHandler(this.menuTotalDuration_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(189, 6);
            // 
            // menuResponse
            // 
            this.menuResponse.CheckOnClick = true;
            this.menuResponse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuResponseName,
            this.toolStripMenuItem8,
            this.menuResponseIP,
            this.menuResponsePort});
            this.menuResponse.Name = "menuResponse";
            this.menuResponse.Size = new System.Drawing.Size(198, 22);
            this.menuResponse.Text = "menuResponse";
            // 
            // menuResponseName
            // 
            this.menuResponseName.CheckOnClick = true;
            this.menuResponseName.Name = "menuResponseName";
            this.menuResponseName.Size = new System.Drawing.Size(185, 22);
            this.menuResponseName.Text = "menuResponseName";
            this.menuResponseName.Click += new System.EventHandler(this.menuResponseName_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(182, 6);
            // 
            // menuResponseIP
            // 
            this.menuResponseIP.CheckOnClick = true;
            this.menuResponseIP.Name = "menuResponseIP";
            this.menuResponseIP.Size = new System.Drawing.Size(185, 22);
            this.menuResponseIP.Text = "menuResponseIP";
            this.menuResponseIP.Click += new System.EventHandler(this.menuResponseIP_Click);
            // 
            // menuResponsePort
            // 
            this.menuResponsePort.CheckOnClick = true;
            this.menuResponsePort.Name = "menuResponsePort";
            this.menuResponsePort.Size = new System.Drawing.Size(185, 22);
            this.menuResponsePort.Text = "menuResponsePort";
            this.menuResponsePort.Click += new System.EventHandler(this.menuResponsePort_Click);
            // 
            // menuSpace06
            // 
            this.menuSpace06.Name = "menuSpace06";
            this.menuSpace06.Size = new System.Drawing.Size(195, 6);
            // 
            // menuSequence
            // 
            this.menuSequence.CheckOnClick = true;
            this.menuSequence.Name = "menuSequence";
            this.menuSequence.Size = new System.Drawing.Size(198, 22);
            this.menuSequence.Text = "menuSequence";
            this.menuSequence.Click += new System.EventHandler(this.menuSequence_Click);
            // 
            // menuAcknowledgement
            // 
            this.menuAcknowledgement.CheckOnClick = true;
            this.menuAcknowledgement.Name = "menuAcknowledgement";
            this.menuAcknowledgement.Size = new System.Drawing.Size(198, 22);
            this.menuAcknowledgement.Text = "menuAcknowledgement";
            this.menuAcknowledgement.Click += new System.EventHandler(this.menuAcknowledgement_Click);
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 22);
            this.status.Text = "status";
            // 
            // gData
            // 
            this.gData.AllowEditing = false;
            this.gData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gData.ColumnInfo = "24,0,0,0,0,85,Columns:";
            this.gData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gData.ExtendLastCol = true;
            this.gData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gData.Location = new System.Drawing.Point(0, 0);
            this.gData.Name = "gData";
            this.gData.Rows.DefaultSize = 17;
            this.gData.Rows.MinSize = 18;
            this.gData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gData.Size = new System.Drawing.Size(575, 116);
            this.gData.TabIndex = 57;
            this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
            this.gData.DoubleClick += new System.EventHandler(this.gData_DoubleClick);
            // 
            // marginRight
            // 
            this.marginRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.marginRight.Location = new System.Drawing.Point(577, 0);
            this.marginRight.Name = "marginRight";
            this.marginRight.Size = new System.Drawing.Size(2, 412);
            this.marginRight.TabIndex = 38;
            // 
            // marginLeft
            // 
            this.marginLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.marginLeft.Location = new System.Drawing.Point(0, 0);
            this.marginLeft.Name = "marginLeft";
            this.marginLeft.Size = new System.Drawing.Size(2, 412);
            this.marginLeft.TabIndex = 37;
            // 
            // marginBottom
            // 
            this.marginBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marginBottom.Location = new System.Drawing.Point(0, 412);
            this.marginBottom.Name = "marginBottom";
            this.marginBottom.Size = new System.Drawing.Size(579, 2);
            this.marginBottom.TabIndex = 36;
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
            this.iExtension.Images.SetKeyName(17, "mail.ico");
            // 
            // uReportOThru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.marginRight);
            this.Controls.Add(this.marginLeft);
            this.Controls.Add(this.marginBottom);
            this.Name = "uReportOThru";
            this.Size = new System.Drawing.Size(579, 414);
            this.Load += new System.EventHandler(this.ucReportObjThroughput_Load);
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
		/// Only stores the arguments; no table is touched until Load, so a wrong filename or
		/// segment shows up there as an error message.
		/// </summary>
		public uReportOThru(string filename, string segment)
		{
			this.sFilename	= filename;
			this.sSegment	= segment;
			
			InitializeComponent();
		}
		
		/// <summary>
		/// Builds the view, binds it, then configures grid, chart and menus, all while the control
		/// is hidden and grid redraw is off, so no half-built layout is painted.
		/// </summary>
		private void ucReportObjThroughput_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				this.Visible = false;
			
				gData.AutoResize = false;
				gData.Redraw = false;
			

				// Without a segment the view holds every current object row, ordered by
				// request_frame.
				if(sSegment == null)
				{
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "", "request_frame", DataViewRowState.CurrentRows);					
				}
				else
				{
					// escapeFilter keeps a quote inside the segment name from ending the filter's
					// string literal early.
					DataView dvSegments = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + escapeFilter(sSegment) + "'", "ip1", DataViewRowState.CurrentRows);
				
					string ip1 = null;
					string ip2 = null;

					// The loop overwrites ip1 and ip2 on each row, so with several matching rows
					// the last one in ip1 order wins. With none, both stay null, and concatenating
					// null yields an empty string, so the filter below compares against ''.
					foreach(DataRowView row in dvSegments)
					{
						ip1	= row["ip1"].ToString();
						ip2 = row["ip2"].ToString();
					}
				
					// Keeps rows whose request and response addresses are each one of the two
					// segment addresses, in either direction, so traffic both ways between the
					// pair is listed.
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "(request_ip = '" + escapeFilter(ip1) + "' or request_ip = '" + escapeFilter(ip2) + "') and (response_ip = '" + escapeFilter(ip1) + "' or response_ip = '" + escapeFilter(ip2) + "')", "request_frame", DataViewRowState.CurrentRows);
				
					dvSegments	= null;
					ip1			= null;
					ip2			= null;
				}

				// The source must be bound before configureGrid, which names columns by their
				// position in the bound table.
				gData.DataSource= dv;

				configureGrid();
				// configureChart must run before chartData, because it clears the series list and
				// adds the series that chartData binds as ChartData[0].
				configureChart();
				chartData();
				// configureMenu reads the same saved settings as configureGrid, so the menu checks
				// match the column visibility just applied.
				configureMenu();
				configureToolbar();

				gData.Redraw = true;
			
				Cursor.Current = Cursors.Default;

				this.Visible = true;
			}
			catch(Exception exc)
			{
				// On failure the control is still made visible and redraw restored, so a partly
				// configured report is shown behind the error message.
				Cursor.Current = Cursors.Default;
				gData.Redraw = true;
				this.Visible = true;

				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}		

		#region Events

		/// <summary>
		/// Fires after the grid reloads from the view; the status label shows the view's row count
		/// through a formatted resource string.
		/// </summary>
		private void gData_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				status.Text = string.Format(resx.GetString("RES_0146"), dv.Count);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens a modal decode view for the selected row, keyed by its filename, acknowledgement
		/// and request_frame values.
		/// </summary>
		private void gData_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// C1FlexGrid has one fixed caption row by default, so more than one row means at
				// least one data row is present.
				if(gData.Rows.Count > 1)
				{
					// Convert.ToUInt32 and Convert.ToInt32 throw if the cell holds no convertible
					// value; the catch below reports that as a message.
					uDecode ucDecode = new uDecode(gData.GetData(gData.Row, "filename").ToString(), null, true, Convert.ToUInt32(gData.GetData(gData.Row, "acknowledgement")), Convert.ToInt32(gData.GetData(gData.Row, "request_frame")));

					using fFrames formFrames = new fFrames();
				
					formFrames.Text = string.Format(resx.GetString("RES_0178"), gData.GetData(gData.Row, "object_name"));
					formFrames.Controls.Add(ucDecode);
					ucDecode.Dock = DockStyle.Fill;
				
					// The using declaration disposes the form after the modal dialog closes, and
					// the decode control added to it goes with it.
					formFrames.ShowDialog(this);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Undoes any mouse zoom and 3D change, then recomputes which category labels are visible
		/// at the restored scale.
		/// </summary>
		private void c1Chart1_DoubleClick(object sender, System.EventArgs e)
		{
			ResetAxesAndView3D();
			resetLabels();
		}

		/// <summary>
		/// Called on each plot-area paint; the axis draws no tick labels of its own, so this draws
		/// the category names.
		/// </summary>
		private void c1Chart1_PaintPlotArea(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawLabels(e.Graphics);
		}

		/// <summary>
		/// Because configureChart sets the chart Inverted, the Y axis runs horizontally and its
		/// major grid lines are vertical.
		/// </summary>
		private void tbVertical_Click(object sender, System.EventArgs e)
		{
			if(tbVertical.Checked)
				c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
			else
				c1Chart1.ChartArea.AxisY.GridMajor.Visible = false;
		}

		/// <summary>
		/// With the chart inverted, the X axis (the object names) runs vertically; this shows or
		/// hides that axis line together with its horizontal grid lines.
		/// </summary>
		private void tbHorizontal_Click(object sender, System.EventArgs e)
		{
			if(tbHorizontal.Checked)
			{
				c1Chart1.ChartArea.AxisX.Visible = true;
				c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
			}
			else
			{
				c1Chart1.ChartArea.AxisX.Visible = false;
				c1Chart1.ChartArea.AxisX.GridMajor.Visible = false;
			}
		}

		/// <summary>
		/// CheckOnClick has already flipped Checked by the time Click fires, so the button state is
		/// the new 3D setting.
		/// </summary>
		private void tb3D_Click(object sender, System.EventArgs e)
		{
			if(tb3D.Checked)
				c1Chart1.ChartGroups[0].Use3D = true;
			else
				c1Chart1.ChartGroups[0].Use3D = false;		
		}

		private void tbProperties_Click(object sender, System.EventArgs e)
		{
			c1Chart1.ShowProperties();
		}

		/// <summary>
		/// Same action as double-clicking a grid row.
		/// </summary>
		private void tbDecode_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(gData.Rows.Count > 1)
				{
					uDecode ucDecode = new uDecode(gData.GetData(gData.Row, "filename").ToString(), null, true, Convert.ToUInt32(gData.GetData(gData.Row, "acknowledgement")), Convert.ToInt32(gData.GetData(gData.Row, "request_frame")));

					using fFrames formFrames = new fFrames();
				
					formFrames.Text = string.Format(resx.GetString("RES_0178"), gData.GetData(gData.Row, "object_name"));
					formFrames.Controls.Add(ucDecode);
					ucDecode.Dock = DockStyle.Fill;
				
					formFrames.ShowDialog(this);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds a web address from the selected row's displayed protocol and error_code text and
		/// shows that page in a fixed 810 by 500 dialog.
		/// </summary>
		private void tbCodes_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(gData.Rows.Count > 1)
				{
					uWeb ucWeb = new uWeb("http://support.example/nssupport/default.aspx?" + gData.GetDataDisplay(gData.Row, "protocol") + gData.GetDataDisplay(gData.Row, "error_code"));

					using fFrames formFrames = new fFrames();
				
					formFrames.Text = string.Format(resx.GetString("RES_0150"), gData.GetDataDisplay(gData.Row, "protocol"), gData.GetDataDisplay(gData.Row, "error_code"));
					formFrames.Controls.Add(ucWeb);
					ucWeb.Dock = DockStyle.Fill;
				
					formFrames.Width = 810;
					formFrames.Height = 500;

					formFrames.ShowDialog(this);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tbPrint_Click(object sender, System.EventArgs e)
		{
			c1Chart1.PrintChart();
		}

		/// <summary>
		/// Clicking the button part of the split button opens the same drop-down as its arrow.
		/// </summary>
		private void tbClipboard_Click(object sender, System.EventArgs e)
		{
			tbClipboard.ShowDropDown();
		}
		
		private void tbColumns_Click(object sender, System.EventArgs e)
		{
			tbColumns.ShowDropDown();
		}

		/// <summary>
		/// The output format follows the typed file name's extension, not the chosen filter. For
		/// example "report.CSV" is upper-cased to ".CSV" and saved comma-separated, while an
		/// unknown extension shows an error and writes nothing.
		/// </summary>
		private void tbExport_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				Cursor.Current = Cursors.WaitCursor;
			
				using SaveFileDialog dlgSaveWork = new SaveFileDialog();
				
				dlgSaveWork.Title		= resx.GetString("RES_0107");
				dlgSaveWork.Filter		= "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
				dlgSaveWork.FilterIndex = 1;
				
				if(dlgSaveWork.ShowDialog() == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;
					// Lets the closed dialog repaint before the save runs on the UI thread.
					Application.DoEvents();
					Cursor.Current = Cursors.WaitCursor;
					
					switch(Path.GetExtension(dlgSaveWork.FileName).ToUpper())
					{
						case ".XLS":
							// IncludeFixedCells writes the caption row, so the file has column
							// headings.
							gData.SaveGrid(dlgSaveWork.FileName, FileFormatEnum.Excel, FileFlags.IncludeFixedCells);
							break;
						case ".CSV":
							gData.SaveGrid(dlgSaveWork.FileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells);
							break;
						case ".TXT":
							gData.SaveGrid(dlgSaveWork.FileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
							break;
						default:
							MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
					}
					
					Cursor.Current		= Cursors.Default;
					
					MessageBox.Show(string.Format(resx.GetString("RES_0179"), dlgSaveWork.FileName), resx.GetString("RES_0180"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception exc)
			{
				Cursor.Current = Cursors.Default;
				
				MessageBox.Show(exc.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Produces the chart image as a metafile with the outer border removed, then restores the
		/// same solid ControlDark border that configureChart sets.
		/// </summary>
		private void menuOffice_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				c1Chart1.Style.Border.BorderStyle	= C1.Win.C1Chart.BorderStyleEnum.None;

				c1Chart1.SaveImage(ImageFormat.Wmf);

				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle	= C1.Win.C1Chart.BorderStyleEnum.Solid;
				c1Chart1.Style.Border.Color			= Color.FromKnownColor(KnownColor.ControlDark);

				Cursor.Current = Cursors.Default;						
			}
			catch(Exception exc)
			{
				Cursor.Current = Cursors.Default;

				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Same as the metafile copy but as a bitmap; both items sit under the clipboard split
		/// button.
		/// </summary>
		private void menuBitmap_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				c1Chart1.Style.Border.BorderStyle	= C1.Win.C1Chart.BorderStyleEnum.None;

				c1Chart1.SaveImage(ImageFormat.Bmp);

				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle	= C1.Win.C1Chart.BorderStyleEnum.Solid;
				c1Chart1.Style.Border.Color			= Color.FromKnownColor(KnownColor.ControlDark);

				Cursor.Current = Cursors.Default;						
			}
			catch(Exception exc)
			{
				Cursor.Current = Cursors.Default;

				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Each chooser handler passes the item's new Checked state and the grid column name set in
		/// configureGrid, so the two lists must agree.
		/// </summary>
		private void menuType_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "extension", menuType.Checked);
		}

		private void menuName_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "object_name", menuName.Checked);
		}

		private void menuError_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "error", menuError.Checked);
		}

		private void menuCode_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "error_code", menuCode.Checked);
		}

		private void menuStatus_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "error_desc", menuStatus.Checked);
		}

		private void menuProtocol_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "protocol", menuProtocol.Checked);
		}

		private void menuSize_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "size", menuSize.Checked);
		}
		
		private void menuThroughput_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "throughput", menuThroughput.Checked);
		}

		private void menuTotalDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "duration_time", menuTotalDuration.Checked);
		}

        private void menuServerDuration_Click(object sender, System.EventArgs e)
        {
            setColumn("rptobjthru", "server_time", menuServerDuration.Checked);
        }

        private void menuNetworkDuration_Click(object sender, System.EventArgs e)
        {
            setColumn("rptobjthru", "network_time", menuNetworkDuration.Checked);
        }

		private void menuTotalFrames_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "total_frames", menuTotalFrames.Checked);
		}

		private void menuRequestFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "request_frame", menuRequestFrame.Checked);
		}

		private void menuResponseFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "response_frame", menuResponseFrame.Checked);
		}

		private void menuRequestStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "request_start_time", menuRequestStarted.Checked);
		}

		private void menuResponseStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "response_start_time", menuResponseStarted.Checked);
		}

		private void menuResponseEnded_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "response_end_time", menuResponseEnded.Checked);
		}

		private void menuRequestName_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "request_name", menuRequestName.Checked);
		}

		private void menuRequestIP_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "request_ip", menuRequestIP.Checked);
		}

		private void menuRequestPort_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "request_port", menuRequestPort.Checked);
		}

		private void menuResponseName_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "response_name", menuResponseName.Checked);
		}

		private void menuResponseIP_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "response_ip", menuResponseIP.Checked);
		}

		private void menuResponsePort_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "response_port", menuResponsePort.Checked);
		}

        private void menuSequence_Click(object sender, System.EventArgs e)
        {
            setColumn("rptobjthru", "sequence", menuSequence.Checked);
        }

		private void menuAcknowledgement_Click(object sender, System.EventArgs e)
		{
			setColumn("rptobjthru", "acknowledgement", menuAcknowledgement.Checked);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted DataView filter literal; for
		/// example O'Neil becomes O''Neil. Null passes through as null.
		/// </summary>
		private static string escapeFilter(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Binds the chart to the same view as the grid, with object_name as the category and
		/// throughput as the bar value.
		/// </summary>
		private void chartData()
		{
			try
			{
				c1Chart1.DataSource = dv;

				c1Chart1.ChartGroups[0].ChartData[0].X.DataField	= "object_name";
				c1Chart1.ChartGroups[0].ChartData[0].Y.DataField	= "throughput";

				// Labels longer than 30 characters keep their first 30 and gain "...", so a
				// 45-character name becomes 33 characters. This happens before AdjustMargin
				// measures them.
				for (int i = 0; i < c1Chart1.ChartArea.AxisX.ValueLabels.Count; i++)
					if (c1Chart1.ChartArea.AxisX.ValueLabels[i].Text.Length > 30)
						c1Chart1.ChartArea.AxisX.ValueLabels[i].Text = c1Chart1.ChartArea.AxisX.ValueLabels[i].Text.Substring(0,30) + "...";

				// The margin is set after truncation, so it fits the shortened text.
				AdjustMargin();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Restores automatic axis ranges and the same 3D view that configureChart sets (depth 10,
		/// rotation 45, elevation 45). Repaint is held off so these changes draw once.
		/// </summary>
		private void ResetAxesAndView3D()
		{
			c1Chart1.Repaint = false;

			AxesCollection axes = c1Chart1.ChartArea.Axes;
			Axis axis;

			axis = axes["X"];
			axis.AutoMax = true;
			axis.AutoMin = true;
			
			axis = axes["Y"];
			axis.AutoMax = true;
			axis.AutoMin = true;
			
			View3D v = c1Chart1.ChartArea.PlotArea.View3D;
			v.Depth		= 10;
			v.Rotation	= 45;
			v.Elevation = 45;

			c1Chart1.Repaint = true;
		}

		/// <summary>
		/// Sets the left chart margin to the widest X value label, measured in the axis font; with
		/// the chart inverted those labels sit on the left. For example, widths 120.4 and 98.7 give
		/// a margin of 120, and no labels give 0.
		/// </summary>
		private void AdjustMargin()
		{
			Axis axis = c1Chart1.ChartArea.AxisX;
			int count = axis.ValueLabels.Count;
			// The Graphics object is used only for measuring and is disposed once the loop ends.
			Graphics gcx = c1Chart1.CreateGraphics();
			int maxWidth = 0;
			for (int i = 0; i < count; i++)
			{
				ValueLabel label = axis.ValueLabels[i];
				SizeF size = gcx.MeasureString(label.Text, axis.Font);
				if (size.Width > maxWidth)
				{
					maxWidth = (int)Math.Round(size.Width);
				}
			}
			gcx.Dispose();

			c1Chart1.ChartArea.Margins.Left = maxWidth;
		}

		/// <summary>
		/// Makes a label visible only if it lies within the axis range, maps to a pixel position,
		/// and sits at least 1.1 font heights from the last visible label; all others become
		/// transparent.
		/// </summary>
		private void resetLabels()
		{
			ChartGroup cg = c1Chart1.ChartGroups[0];
			Axis axis = c1Chart1.ChartArea.AxisX;
			int count = axis.ValueLabels.Count;
			// With a 13-pixel font the gap is 14.3; labels at y 200, 190, 185 and 170 give shown,
			// hidden (gap 10), shown (gap 15 from 200) and shown (gap 15).
			float minDist = axis.Font.Height * 1.1f;
			// Zero means no label shown yet, so the first label in range is always accepted.
			int lasty = 0;
			for (int i = 0; i < count; i++)
			{
				// check if label is above lasty+minDist
				ValueLabel label = axis.ValueLabels[i];
				bool ok = false;
				if (label.NumericValue >= axis.Min && label.NumericValue <= axis.Max)
				{
					int x = 0, y = 0;
					// The data value is passed as the X coordinate; on the inverted chart the
					// pixel y it returns is the position along the vertical category axis.
					if (cg.DataCoordToCoord(label.NumericValue, 0, ref x, ref y))
					{
						if (lasty == 0 || Math.Abs(lasty - y) >= minDist)
						{
							ok = true;
							lasty = y;
						}
					}
				}
				label.Color = ok ?axis.ForeColor : Color.Transparent;
			}
		}

		/// <summary>
		/// Paints the category names beside the axis with the same spacing rule as resetLabels. It
		/// works from its own position formula and draws in black, so it does not read the label
		/// colors resetLabels sets.
		/// </summary>
		private void DrawLabels(Graphics g)
		{
			ChartGroup cg = c1Chart1.ChartGroups[0];
			Axis axis = c1Chart1.ChartArea.AxisX;
			int count = axis.ValueLabels.Count;
			float minDist = axis.Font.Height * 1.1f;
			int lasty = 0;
			Rectangle rcAxis = axis.GetAxisRect();
			for (int i = 0; i < count; i++)
			{
				// check if label is above lasty+minDist
				ValueLabel label = axis.ValueLabels[i];
				if (label.NumericValue >= axis.Min && label.NumericValue <= axis.Max)
				{
					// Places the value linearly along the axis rectangle from bottom to top. For
					// example, bottom 300, height 200, range 0 to 10 and value 5 give 300 - 100 =
					// 200.
					int y = (int)Math.Round(rcAxis.Bottom - (rcAxis.Height * ((label.NumericValue - axis.Min) / (axis.Max - axis.Min))));
					if (lasty == 0 || Math.Abs(lasty - y) >= minDist)
					{
						StringFormat sf = new StringFormat();
						sf.Alignment		= StringAlignment.Far;
						sf.LineAlignment	= StringAlignment.Center;
						// Far alignment with a point at the axis's left edge right-aligns the text
						// against the axis, centred on the label's y.
						g.DrawString(label.Text, axis.Font, Brushes.Black, new PointF((float)rcAxis.Left, (float)y), sf);
						lasty = y;
					}
				}
			}
		}

		private void configureChart()
		{
			try
			{
				// change default margins that are too large
				c1Chart1.ChartArea.Margins.Left		= 0;
				c1Chart1.ChartArea.Margins.Right	= 0;
				c1Chart1.ChartArea.Margins.Top		= 0;
				c1Chart1.ChartArea.Margins.Bottom	= 0;
				// Inverted swaps the axes, so the Bar type draws horizontal bars with object names
				// down the side.
				c1Chart1.ChartArea.Inverted = true;

				// add a series
				c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
				// Leaves exactly one series, which chartData binds by index 0.
				c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();

				// select bar type
				c1Chart1.ChartGroups[0].ChartType									= Chart2DTypeEnum.Bar;
				c1Chart1.ChartGroups[0].ChartData[0].FillStyle.Color1				= Color.SlateBlue;
				c1Chart1.ChartGroups[0].ChartData[0].FillStyle.Color2				= Color.SlateBlue;
				
				c1Chart1.BackColor													= Color.White;

				// customize header
				Font font															= new Font(c1Chart1.Header.Style.Font.FontFamily.Name, c1Chart1.Header.Style.Font.SizeInPoints + 1f, FontStyle.Bold);
				c1Chart1.Header.Style.Font		= font;
				c1Chart1.Header.Text				= resx.GetString("RES_0036");
				c1Chart1.Header.ResetSizeDefault();
				c1Chart1.Header.Visible			= true;

				// configure axis
				c1Chart1.ChartArea.AxisX.Visible		= false;
				c1Chart1.ChartArea.AxisX.Text		= "";
				c1Chart1.ChartArea.AxisX.Thickness	= 1;
				c1Chart1.ChartArea.AxisX.TickMinor	= TickMarksEnum.None;

				c1Chart1.ChartArea.AxisY.Text		= resx.GetString("RES_0142");
				c1Chart1.ChartArea.AxisY.Thickness	= 1;

				// configure the 3d view
				c1Chart1.ChartArea.PlotArea.View3D.Rotation		= 45;
				c1Chart1.ChartArea.PlotArea.View3D.Elevation	= 45;
				c1Chart1.ChartArea.PlotArea.View3D.Depth		= 10;
				c1Chart1.ChartGroups[0].Use3D					= false;

				// set background colors
				c1Chart1.ChartArea.PlotArea.BackColor	= Color.White;
				c1Chart1.ChartArea.PlotArea.Boxed		= true;
			
				// Set Chart's border
				c1Chart1.Style.Border.BorderStyle		= C1.Win.C1Chart.BorderStyleEnum.Solid;
				c1Chart1.Style.Border.Color				= Color.FromKnownColor(KnownColor.ControlDark);
			
				// Turns off rotate, scale and translate and leaves only left-button zoom with no
				// modifier key, overriding the Alt, Control and Shift mappings set in
				// InitializeComponent.
				ActionCollection actions = c1Chart1.Interaction.Actions;
				actions["Rotate"].MouseButton			= MouseButtons.None;
				actions["Scale"].MouseButton			= MouseButtons.None;
				actions["Translate"].MouseButton		= MouseButtons.None;
				actions["Zoom"].Modifier				= Keys.None;
				actions["Zoom"].MouseButton				= MouseButtons.Left;
			
				// Takes care of interaction
				c1Chart1.Interaction.Enabled			= true;

				// Tick labels are turned off so that DrawLabels can paint thinned ones itself.
				c1Chart1.ChartArea.AxisX.TickLabels		= TickLabelsEnum.None;
				c1Chart1.ChartArea.AxisX.OnTop			= true;
				c1Chart1.ChartArea.AxisX.Thickness		= 1;
				c1Chart1.ChartArea.AxisX.TickMinor		= TickMarksEnum.None;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Saves the preference first, then applies it to the grid, so if saving throws the grid
		/// stays as it was and the error is shown.
		/// </summary>
		private void setColumn(string module, string column, bool visible)
		{
			try
			{
				cSettings settings = new cSettings();
                
				settings.saveColumn(module, column, visible);
			
				gData.Cols[column].Visible = visible;

				settings = null;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}		

		/// <summary>
		/// Names the 26 bound columns by position, then sets their captions, widths, formats and
		/// alignment. It applies saved order and visibility, and maps error and extension values to
		/// icons.
		/// </summary>
		private void configureGrid()
		{
			try
			{
				// These positions must match the column order of the "_objects" table, since every
				// later lookup in this file goes by these names.
				gData.Cols[0].Name	= "filename";
				gData.Cols[1].Name	= "extension";
				gData.Cols[2].Name	= "object_name";
				gData.Cols[3].Name	= "error";
				gData.Cols[4].Name	= "error_code";
				gData.Cols[5].Name	= "error_desc";
				gData.Cols[6].Name	= "protocol";
				gData.Cols[7].Name	= "size";
				gData.Cols[8].Name	= "throughput";
				gData.Cols[9].Name	= "duration_time";
                gData.Cols[10].Name = "server_time";
                gData.Cols[11].Name = "network_time";
                gData.Cols[12].Name = "total_frames";
                gData.Cols[13].Name = "request_frame";
                gData.Cols[14].Name = "response_frame";
                gData.Cols[15].Name = "request_start_time";
                gData.Cols[16].Name = "response_start_time";
                gData.Cols[17].Name = "response_end_time";
                gData.Cols[18].Name = "request_name";
                gData.Cols[19].Name = "request_ip";
                gData.Cols[20].Name = "request_port";
                gData.Cols[21].Name = "response_name";
                gData.Cols[22].Name = "response_ip";
                gData.Cols[23].Name = "response_port";
                gData.Cols[24].Name = "sequence";
                gData.Cols[25].Name = "acknowledgement";

				gData.Cols["filename"].Caption				= resx.GetString("RES_0143");
				gData.Cols["extension"].Caption				= resx.GetString("RES_0154");
				gData.Cols["object_name"].Caption			= resx.GetString("RES_0145");
				gData.Cols["error"].Caption					= resx.GetString("RES_0144");
				gData.Cols["error_code"].Caption			= resx.GetString("RES_0152");
				gData.Cols["error_desc"].Caption			= resx.GetString("RES_0153");
				gData.Cols["protocol"].Caption				= resx.GetString("RES_0103");
				gData.Cols["size"].Caption					= resx.GetString("RES_0209");
				gData.Cols["throughput"].Caption			= resx.GetString("RES_0155");
				gData.Cols["duration_time"].Caption			= resx.GetString("RES_0156");
                gData.Cols["server_time"].Caption           = resx.GetString("RES_0157");
                gData.Cols["network_time"].Caption          = resx.GetString("RES_0158");
                gData.Cols["total_frames"].Caption          = resx.GetString("RES_0159");
                gData.Cols["request_frame"].Caption         = resx.GetString("RES_0160");
                gData.Cols["response_frame"].Caption        = resx.GetString("RES_0161");
                gData.Cols["request_start_time"].Caption    = resx.GetString("RES_0162");
                gData.Cols["response_start_time"].Caption   = resx.GetString("RES_0163");
                gData.Cols["response_end_time"].Caption     = resx.GetString("RES_0164");
                gData.Cols["request_name"].Caption          = resx.GetString("RES_0165");
                gData.Cols["request_ip"].Caption            = resx.GetString("RES_0166");
                gData.Cols["request_port"].Caption          = resx.GetString("RES_0167");
                gData.Cols["response_name"].Caption         = resx.GetString("RES_0168");
                gData.Cols["response_ip"].Caption           = resx.GetString("RES_0169");
                gData.Cols["response_port"].Caption         = resx.GetString("RES_0170");
                gData.Cols["sequence"].Caption              = resx.GetString("RES_0113");
                gData.Cols["acknowledgement"].Caption       = resx.GetString("RES_0114");

				gData.Cols["filename"].Width				= 100;	
				gData.Cols["extension"].Width				= 40;	
				gData.Cols["object_name"].Width				= 250;	
				gData.Cols["error"].Width					= 40;	
				gData.Cols["error_code"].Width				= 50;	
				gData.Cols["error_desc"].Width				= 150;	
				gData.Cols["protocol"].Width				= 60;	
				gData.Cols["size"].Width					= 60;
				// For example 1234.5 shows as "1,234.50 kb"; throughput uses the same pattern with
				// "kbps".
				gData.Cols["size"].Format					= "#,##0.00 kb";
				gData.Cols["throughput"].Width				= 80;	
				gData.Cols["throughput"].Format				= "#,##0.00 kbps";
				gData.Cols["duration_time"].Width			= 70;	
				// Whole milliseconds with thousands separators, so 1500 shows as "1,500 ms".
				gData.Cols["duration_time"].Format			= "#,##0 ms";
                gData.Cols["server_time"].Width             = 70;
                gData.Cols["server_time"].Format            = "#,##0 ms";
                gData.Cols["network_time"].Width            = 70;
                gData.Cols["network_time"].Format           = "#,##0 ms";
                gData.Cols["total_frames"].Width            = 80;
                gData.Cols["request_frame"].Width           = 100;
                gData.Cols["response_frame"].Width          = 100;
                gData.Cols["request_start_time"].Width      = 170;
                // 12-hour clock with milliseconds and an AM/PM marker.
                gData.Cols["request_start_time"].Format     = "dd-MMM-yyyy hh:mm:ss.fff tt";
                gData.Cols["response_start_time"].Width     = 170;
                gData.Cols["response_start_time"].Format    = "dd-MMM-yyyy hh:mm:ss.fff tt";
                gData.Cols["response_end_time"].Width       = 170;
                gData.Cols["response_end_time"].Format      = "dd-MMM-yyyy hh:mm:ss.fff tt";
                gData.Cols["request_name"].Width            = 150;
                gData.Cols["request_ip"].Width              = 100;
                gData.Cols["request_port"].Width            = 60;
                gData.Cols["response_name"].Width           = 150;
                gData.Cols["response_ip"].Width             = 100;
                gData.Cols["response_port"].Width           = 60;
                gData.Cols["sequence"].Width                = 100;
                gData.Cols["acknowledgement"].Width         = 100;

				gData.Cols["filename"].TextAlign			= TextAlignEnum.LeftCenter;
				gData.Cols["extension"].TextAlign			= TextAlignEnum.CenterCenter;
				gData.Cols["object_name"].TextAlign			= TextAlignEnum.LeftCenter;
				gData.Cols["error"].TextAlign				= TextAlignEnum.CenterCenter;
				gData.Cols["error_code"].TextAlign			= TextAlignEnum.CenterCenter;
				gData.Cols["error_desc"].TextAlign			= TextAlignEnum.LeftCenter;
				gData.Cols["protocol"].TextAlign			= TextAlignEnum.LeftCenter;
				gData.Cols["size"].TextAlign				= TextAlignEnum.RightCenter;
				gData.Cols["throughput"].TextAlign			= TextAlignEnum.RightCenter;
				gData.Cols["duration_time"].TextAlign		= TextAlignEnum.RightCenter;
                gData.Cols["server_time"].TextAlign         = TextAlignEnum.RightCenter;
                gData.Cols["network_time"].TextAlign        = TextAlignEnum.RightCenter;
                gData.Cols["total_frames"].TextAlign        = TextAlignEnum.RightCenter;
                gData.Cols["request_frame"].TextAlign       = TextAlignEnum.RightCenter;
                gData.Cols["response_frame"].TextAlign      = TextAlignEnum.RightCenter;
                gData.Cols["request_start_time"].TextAlign  = TextAlignEnum.RightCenter;
                gData.Cols["response_start_time"].TextAlign = TextAlignEnum.RightCenter;
                gData.Cols["response_end_time"].TextAlign   = TextAlignEnum.RightCenter;
                gData.Cols["request_name"].TextAlign        = TextAlignEnum.LeftCenter;
                gData.Cols["request_ip"].TextAlign          = TextAlignEnum.LeftCenter;
                gData.Cols["request_port"].TextAlign        = TextAlignEnum.RightCenter;
                gData.Cols["response_name"].TextAlign       = TextAlignEnum.LeftCenter;
                gData.Cols["response_ip"].TextAlign         = TextAlignEnum.LeftCenter;
                gData.Cols["response_port"].TextAlign       = TextAlignEnum.RightCenter;
                gData.Cols["sequence"].TextAlign            = TextAlignEnum.RightCenter;
                gData.Cols["acknowledgement"].TextAlign     = TextAlignEnum.RightCenter;

				cSettings settings = new cSettings();

				// Each saved row holds a column name, a target position and a visibility flag, in
				// fields 0, 1 and 2.
				using(DataSet ds = settings.loadColumns("rptobjthru"))
				{
					DataTableReader reader = ds.CreateDataReader(ds.Tables["rptobjthru"]);

					if(reader.HasRows)
						while(reader.Read())
						{
							// Moves are applied in the order the rows are read, so a later move
							// can shift a column placed earlier. Columns with no saved row keep
							// the defaults set above.
							gData.Cols[reader.GetValue(0).ToString()].Move(Convert.ToInt16(reader.GetValue(1)));
							gData.Cols[reader.GetValue(0).ToString()].Visible = Convert.ToBoolean(reader.GetValue(2));
						}
				
					reader.Close();
				}
				
				settings = null;

				Hashtable	imageMap = new Hashtable();

				// A cell value of 1 in the error column shows the first icon; ImageAndText false
				// shows the icon without the number.
				imageMap.Add(1, iExtension.Images[0]);
				
				gData.Cols["error"].ImageMap		= imageMap;
				gData.Cols["error"].ImageAndText	= false;
				gData.Cols["error"].ImageAlign		= ImageAlignEnum.CenterCenter;

				// Names matched by index to the images in iExtension; both hold 18 entries, so
				// adding an icon needs a matching name at the same index.
				string[] ext = {"error", "text/html", "text/css", "text/xml", "image/jpeg", "image/gif", "application/x-javascript", "sql", "application/x-shockwave-flash", "image/x-icon", "application/x-pointplus", "text/plain", "image/png", "unknown", "application/x-msdownload", "audio/x-wav", "text/x-component", "pop3"};
				Hashtable	extImageMap = new Hashtable();

				for(int i = 0; i < iExtension.Images.Count; i++)
					extImageMap.Add(ext[i], iExtension.Images[i]);
				
				gData.Cols["extension"].ImageMap		= extImageMap;
				gData.Cols["extension"].ImageAndText	= false;
				gData.Cols["extension"].ImageAlign		= ImageAlignEnum.CenterCenter;

				// Row heights are set after all formats and image maps are in place.
				gData.AutoSizeRows();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets the chooser texts from resources, then checks each item to match its saved
		/// visibility. A column absent from the saved settings leaves its item unchecked.
		/// </summary>
		private void configureMenu()
		{
			try
			{
				#region Context Text

                menuType.Text                   = resx.GetString("RES_0154");
                menuName.Text                   = resx.GetString("RES_0145");

                menuErrors.Text                 = resx.GetString("RES_0176");
                menuError.Text                  = resx.GetString("RES_0144");
                menuCode.Text                   = resx.GetString("RES_0152");
                menuStatus.Text                 = resx.GetString("RES_0153");

                menuProtocol.Text               = resx.GetString("RES_0103");
                menuSize.Text                   = resx.GetString("RES_0209");

                menuThroughput.Text             = resx.GetString("RES_0155");

                menuDuration.Text               = resx.GetString("RES_0156");
                menuTotalDuration.Text          = resx.GetString("RES_0175");
                menuServerDuration.Text         = resx.GetString("RES_0157");
                menuNetworkDuration.Text        = resx.GetString("RES_0158");

                menuFrames.Text                 = resx.GetString("RES_0177");
                menuTotalFrames.Text            = resx.GetString("RES_0159");
                menuRequestFrame.Text           = resx.GetString("RES_0160");
                menuResponseFrame.Text          = resx.GetString("RES_0161");

                menuArrivalTime.Text            = resx.GetString("RES_0219");
                menuRequestStarted.Text         = resx.GetString("RES_0162");
                menuResponseStarted.Text        = resx.GetString("RES_0163");
                menuResponseEnded.Text          = resx.GetString("RES_0164");

                menuRequest.Text                = resx.GetString("RES_0171");
                menuRequestName.Text            = resx.GetString("RES_0165");
                menuRequestIP.Text              = resx.GetString("RES_0166");
                menuRequestPort.Text            = resx.GetString("RES_0173");
                menuResponse.Text               = resx.GetString("RES_0172");
                menuResponseName.Text           = resx.GetString("RES_0168");
                menuResponseIP.Text             = resx.GetString("RES_0169");
                menuResponsePort.Text           = resx.GetString("RES_0174");
                menuSequence.Text               = resx.GetString("RES_0113");
                menuAcknowledgement.Text        = resx.GetString("RES_0114");

				#endregion

				cSettings settings = new cSettings();

				using(DataSet ds = settings.loadColumns("rptobjthru"))
				{
					DataTableReader reader = ds.CreateDataReader(ds.Tables["rptobjthru"]);

					if(reader.HasRows)
						while(reader.Read())
						{
							// Setting Checked in code does not raise Click, so nothing is saved
							// back while the menu is loaded.
							string s = reader.GetValue(0).ToString();
				
							switch(s)
							{
								case "extension":
									menuType.Checked				= Convert.ToBoolean(reader.GetValue(2));
									break;
                                case "object_name":
                                    menuName.Checked                = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "error":
                                    menuError.Checked               = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "error_code":
                                    menuCode.Checked                = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "error_desc":
                                    menuStatus.Checked              = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "protocol":
                                    menuProtocol.Checked            = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "size":
                                    menuSize.Checked                = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "throughput":
                                    menuThroughput.Checked          = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "duration_time":
                                    menuTotalDuration.Checked       = Convert.ToBoolean(reader.GetValue(2));
                                    break;
							    case "server_time":
                                    menuServerDuration.Checked      = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "network_time":
                                    menuNetworkDuration.Checked     = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "total_frames":
                                    menuTotalFrames.Checked         = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "request_frame":
                                    menuRequestFrame.Checked        = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "response_frame":
                                    menuResponseFrame.Checked       = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "request_start_time":
                                    menuRequestStarted.Checked      = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "response_start_time":
                                    menuResponseStarted.Checked     = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "response_end_time":
                                    menuResponseEnded.Checked       = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "request_name":
                                    menuRequestName.Checked         = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "request_ip":
                                    menuRequestIP.Checked           = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "request_port":
                                    menuRequestPort.Checked         = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "response_name":
                                    menuResponseName.Checked        = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "response_ip":
                                    menuResponseIP.Checked          = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "response_port":
                                    menuResponsePort.Checked        = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "sequence":
                                    menuSequence.Checked            = Convert.ToBoolean(reader.GetValue(2));
                                    break;
                                case "acknowledgement":
                                    menuAcknowledgement.Checked     = Convert.ToBoolean(reader.GetValue(2));
                                    break;
							}
						}
				
					reader.Close();
				}

				settings = null;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Icon-only buttons get empty text and a resource tooltip; tbExport keeps a visible label
		/// as well.
		/// </summary>
		private void configureToolbar()
		{
			tbVertical.Text		    = "";
			tbVertical.ToolTipText  = resx.GetString("RES_0121");

			tbHorizontal.Text		    = "";
			tbHorizontal.ToolTipText	= resx.GetString("RES_0122");

			tb3D.Text		    = "";
			tb3D.ToolTipText	= resx.GetString("RES_0123");

			tbProperties.Text		    = "";
			tbProperties.ToolTipText    = resx.GetString("RES_0147");
        	
			tbDecode.Text		    = "";
			tbDecode.ToolTipText    = resx.GetString("RES_0148");
        	
			tbCodes.Text		    = "";
			tbCodes.ToolTipText	    = resx.GetString("RES_0149");

			tbExport.Text		    = resx.GetString("RES_0105");
			tbExport.ToolTipText	= resx.GetString("RES_0107");

			tbClipboard.Text			= "";
			tbClipboard.ToolTipText		= resx.GetString("RES_0125");
		
			tbPrint.Text		    = "";
			tbPrint.ToolTipText	    = resx.GetString("RES_0126");

			tbColumns.Text		    = "";
			tbColumns.ToolTipText	= resx.GetString("RES_0108");
		}

		#endregion
	}
}
