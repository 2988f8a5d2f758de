/*
 * Shows a ranked report of captured objects from one loaded file, by size or by duration, as a
 * horizontal bar chart above a grid bound to the same DataView. The view is built over the shared
 * DataSet's sFilename + "_objects" table, optionally narrowed to the two addresses of one segment
 * found in sFilename + "_segments". Load fills the filter combos, builds the first top-ten-by-size
 * view, and configures the grid, chart, menus and toolbar. After that, every combo change calls
 * getQuery, which rebuilds the view, rebinds both controls and resets the chart. Column order and
 * visibility come from the "rpttopten" settings, which the column menu writes back one column at a
 * time, and the chart's X labels are painted by hand, skipping any that would overlap.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace DrareDor
{
	/// <summary>
	/// User control hosting the report; it is constructed with the file prefix and an optional
	/// segment, and Load reads both when the control is first shown.
	/// </summary>
	public class uReportTopTen : UserControl
	{
		/// <summary>
		/// Localized strings for captions, tooltips, combo entries and messages; getQuery compares
		/// combo texts against the same keys, so each entry's text and its key must stay in step.
		/// </summary>
		private ResourceManager resx = Properties.Resources.ResourceManager;
		/// <summary>
		/// Shared object whose ds holds the tables named from sFilename; this control only builds
		/// DataViews over them and never writes rows.
		/// </summary>
		private Singleton sconn = Singleton.GetSingleton();
		/// <summary>
		/// The current view, shared by the grid, the chart, the status count and the chart header;
		/// its RowFilter carries both the segment's address filter and the count cut-off, and
		/// getQuery replaces it with a new view on each call.
		/// </summary>
		private DataView dv = new DataView();
		/// <summary>
		/// True until Load finishes; the combo handlers check it so that setting SelectedIndex
		/// during Load does not run getQuery against half-built controls. It is cleared only after
		/// a load that throws nothing.
		/// </summary>
		private bool isLoading = true;
		/// <summary>
		/// Prefix of the table names, as sFilename + "_objects" and sFilename + "_segments".
		/// </summary>
		private string sFilename;
		/// <summary>
		/// Segment name; null means the whole file, otherwise every view is limited to that
		/// segment's two addresses.
		/// </summary>
		private string sSegment;

		#region windows form designer generated variables

		/// <summary>
		/// Container the image list is registered with, so that Dispose releases it together with
		/// the control.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel marginRight;
		private System.Windows.Forms.Panel marginLeft;
		private System.Windows.Forms.Panel marginBottom;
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
		private System.Windows.Forms.ToolStripMenuItem menuServerDuration;
		private System.Windows.Forms.ToolStripMenuItem menuNetworkDuration;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem menuFrames;
		private System.Windows.Forms.ToolStripMenuItem menuTotalFrames;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem menuRequestFrame;
		private System.Windows.Forms.ToolStripMenuItem menuResponseFrame;
		private System.Windows.Forms.ToolStripSeparator menuSpace03;
		private System.Windows.Forms.ToolStripMenuItem menuArrivalTime;
		private System.Windows.Forms.ToolStripMenuItem menuRequestStarted;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem menuResponseStarted;
		private System.Windows.Forms.ToolStripMenuItem menuResponseEnded;
		private System.Windows.Forms.ToolStripSeparator menuSpace05;
		private System.Windows.Forms.ToolStripMenuItem menuRequest;
		private System.Windows.Forms.ToolStripMenuItem menuRequestIP;
		private System.Windows.Forms.ToolStripMenuItem menuRequestPort;
		private System.Windows.Forms.ToolStripSeparator menuSpace04;
		private System.Windows.Forms.ToolStripMenuItem menuResponse;
		private System.Windows.Forms.ToolStripMenuItem menuResponseIP;
		private System.Windows.Forms.ToolStripMenuItem menuResponsePort;
		private System.Windows.Forms.ToolStripSeparator menuSpace06;
		private System.Windows.Forms.ToolStripMenuItem menuSequence;
		private System.Windows.Forms.ToolStripMenuItem menuAcknowledgement;
		private System.Windows.Forms.ToolStripLabel status;
		private System.Windows.Forms.ToolStrip toolbarFilter;
		private System.Windows.Forms.ToolStripLabel lblReport;
		private System.Windows.Forms.ToolStripComboBox cboReport;
		private System.Windows.Forms.ToolStripLabel lblFilter;
		private System.Windows.Forms.ToolStripComboBox cboProtocol;
		private System.Windows.Forms.ToolStripLabel lblTop;
		private System.Windows.Forms.ToolStripComboBox cboCount;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private C1.Win.C1Chart.C1Chart c1Chart1;
		private C1.Win.C1FlexGrid.C1FlexGrid gData;
		/// <summary>
		/// Image list whose images configGrid pairs by index with the error value and with the
		/// extension column's keys.
		/// </summary>
		private System.Windows.Forms.ImageList iExtension;
		private System.Windows.Forms.ToolStripButton tbDecode;
		private System.Windows.Forms.ToolStripButton tbCodes;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuThroughput;
		private System.Windows.Forms.ToolStripMenuItem menuRequestName;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem menuResponseName;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        #endregion

		#region windows form designer generated code

		/// <summary>
		/// Releases the designer container and its components before the base control disposes its
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: a horizontal split whose upper panel holds the chart under two
		/// top-docked toolbars and whose lower panel holds the read-only grid, framed by 2-pixel
		/// panels on the left, right and bottom. Fill controls are added before their docked
		/// siblings because WinForms docks the last-added control first, so the toolbars and
		/// margins claim their edges and the chart and split container fill what is left. Every
		/// event handler below is wired here.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportTopTen));
			this.marginRight = new System.Windows.Forms.Panel();
			this.marginLeft = new System.Windows.Forms.Panel();
			this.marginBottom = new System.Windows.Forms.Panel();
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
			this.menuServerDuration = new System.Windows.Forms.ToolStripMenuItem();
			this.menuNetworkDuration = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFrames = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTotalFrames = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRequestFrame = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponseFrame = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace03 = new System.Windows.Forms.ToolStripSeparator();
			this.menuArrivalTime = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRequestStarted = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResponseStarted = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponseEnded = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace05 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRequestName = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRequestIP = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRequestPort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace04 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResponse = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponseName = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResponseIP = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponsePort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace06 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSequence = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAcknowledgement = new System.Windows.Forms.ToolStripMenuItem();
			this.status = new System.Windows.Forms.ToolStripLabel();
			this.toolbarFilter = new System.Windows.Forms.ToolStrip();
			this.lblReport = new System.Windows.Forms.ToolStripLabel();
			this.cboReport = new System.Windows.Forms.ToolStripComboBox();
			this.lblFilter = new System.Windows.Forms.ToolStripLabel();
			this.cboProtocol = new System.Windows.Forms.ToolStripComboBox();
			this.lblTop = new System.Windows.Forms.ToolStripLabel();
			this.cboCount = new System.Windows.Forms.ToolStripComboBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
			this.gData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.iExtension = new System.Windows.Forms.ImageList(this.components);
			this.toolbarMain.SuspendLayout();
			this.toolbarFilter.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
			this.SuspendLayout();
			// 
			// marginRight
			// 
			this.marginRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.marginRight.Location = new System.Drawing.Point(626, 0);
			this.marginRight.Name = "marginRight";
			this.marginRight.Size = new System.Drawing.Size(2, 352);
			this.marginRight.TabIndex = 32;
			// 
			// marginLeft
			// 
			this.marginLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.marginLeft.Location = new System.Drawing.Point(0, 0);
			this.marginLeft.Name = "marginLeft";
			this.marginLeft.Size = new System.Drawing.Size(2, 352);
			this.marginLeft.TabIndex = 31;
			// 
			// marginBottom
			// 
			this.marginBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.marginBottom.Location = new System.Drawing.Point(0, 352);
			this.marginBottom.Name = "marginBottom";
			this.marginBottom.Size = new System.Drawing.Size(628, 2);
			this.marginBottom.TabIndex = 30;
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
			this.toolbarMain.Size = new System.Drawing.Size(624, 25);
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
			this.tbClipboard.ButtonClick += new System.EventHandler(this.tbClipboard_ButtonClick);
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
			this.tbColumns.ButtonClick += new System.EventHandler(this.tbColumns_ButtonClick);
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
			// menuSpace03
			// 
			this.menuSpace03.Name = "menuSpace03";
			this.menuSpace03.Size = new System.Drawing.Size(195, 6);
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
			// menuResponseEnded
			// 
			this.menuResponseEnded.CheckOnClick = true;
			this.menuResponseEnded.Name = "menuResponseEnded";
			this.menuResponseEnded.Size = new System.Drawing.Size(194, 22);
			this.menuResponseEnded.Text = "menuResponseEnded";
			this.menuResponseEnded.Click += new System.EventHandler(this.menuResponseEnded_Click);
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
            this.toolStripMenuItem8,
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
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(175, 6);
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
			// menuSpace04
			// 
			this.menuSpace04.Name = "menuSpace04";
			this.menuSpace04.Size = new System.Drawing.Size(195, 6);
			// 
			// menuResponse
			// 
			this.menuResponse.CheckOnClick = true;
			this.menuResponse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuResponseName,
            this.toolStripSeparator2,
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
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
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
			this.status.Size = new System.Drawing.Size(38, 22);
			this.status.Text = "Status";
			// 
			// toolbarFilter
			// 
			this.toolbarFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbarFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblReport,
            this.cboReport,
            this.lblFilter,
            this.cboProtocol,
            this.lblTop,
            this.cboCount});
			this.toolbarFilter.Location = new System.Drawing.Point(0, 25);
			this.toolbarFilter.Name = "toolbarFilter";
			this.toolbarFilter.Size = new System.Drawing.Size(624, 25);
			this.toolbarFilter.TabIndex = 1;
			this.toolbarFilter.TabStop = true;
			// 
			// lblReport
			// 
			this.lblReport.Name = "lblReport";
			this.lblReport.Size = new System.Drawing.Size(50, 22);
			this.lblReport.Text = "lblReport";
			// 
			// cboReport
			// 
			this.cboReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReport.Name = "cboReport";
			this.cboReport.Size = new System.Drawing.Size(121, 25);
			this.cboReport.SelectedIndexChanged += new System.EventHandler(this.cboReport_SelectedIndexChanged);
			// 
			// lblFilter
			// 
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(41, 22);
			this.lblFilter.Text = "lblFilter";
			// 
			// cboProtocol
			// 
			this.cboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProtocol.Name = "cboProtocol";
			this.cboProtocol.Size = new System.Drawing.Size(150, 25);
			this.cboProtocol.SelectedIndexChanged += new System.EventHandler(this.cboProtocol_SelectedIndexChanged);
			// 
			// lblTop
			// 
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new System.Drawing.Size(35, 22);
			this.lblTop.Text = "lblTop";
			// 
			// cboCount
			// 
			this.cboCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCount.Name = "cboCount";
			this.cboCount.Size = new System.Drawing.Size(75, 25);
			this.cboCount.SelectedIndexChanged += new System.EventHandler(this.cboCount_SelectedIndexChanged);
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
			this.splitContainer1.Panel1.Controls.Add(this.toolbarFilter);
			this.splitContainer1.Panel1.Controls.Add(this.toolbarMain);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.gData);
			this.splitContainer1.Size = new System.Drawing.Size(624, 352);
			this.splitContainer1.SplitterDistance = 250;
			this.splitContainer1.TabIndex = 35;
			// 
			// c1Chart1
			// 
			this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1Chart1.Interaction.RotateData = "AxesXY;Alt;Left";
			this.c1Chart1.Interaction.ScaleData = "AxesXY;Control;Left";
			this.c1Chart1.Interaction.TranslationData = "AxesXY;Shift;Left";
			this.c1Chart1.Interaction.ZoomData = "AxesXY;None;Left";
			this.c1Chart1.Location = new System.Drawing.Point(0, 50);
			this.c1Chart1.Name = "c1Chart1";
			this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
			this.c1Chart1.Size = new System.Drawing.Size(624, 200);
			this.c1Chart1.TabIndex = 2;
			this.c1Chart1.PaintPlotArea += new System.Windows.Forms.PaintEventHandler(this.c1Chart1_PaintPlotArea);
			this.c1Chart1.DoubleClick += new System.EventHandler(this.c1Chart1_DoubleClick);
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
			this.gData.Size = new System.Drawing.Size(624, 98);
			this.gData.TabIndex = 3;
			this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
			this.gData.DoubleClick += new System.EventHandler(this.gData_DoubleClick);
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
			// uReportTopTen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.marginRight);
			this.Controls.Add(this.marginLeft);
			this.Controls.Add(this.marginBottom);
			this.Name = "uReportTopTen";
			this.Size = new System.Drawing.Size(628, 354);
			this.Load += new System.EventHandler(this.uReportTopTen_Load);
			this.toolbarMain.ResumeLayout(false);
			this.toolbarMain.PerformLayout();
			this.toolbarFilter.ResumeLayout(false);
			this.toolbarFilter.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region constructor and destructor

		/// <summary>
		/// Only stores the arguments and builds the controls; no data is read until Load runs.
		/// </summary>
		public uReportTopTen(string filename, string segment)
		{
			sFilename = filename;
			sSegment = segment;
			InitializeComponent();
		}

		#endregion

		#region toolbar functions

		/// <summary>
		/// Builds the first report: fills the three combos, binds the top ten objects by size, then
		/// styles the grid, chart, menus and toolbar. The order matters: configGrid needs bound
		/// columns, configureChart must recreate the series before data fields are set on it, and
		/// the value labels must exist before they are shortened and then measured by AdjustMargin.
		/// </summary>
		private void uReportTopTen_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try {
				cboReport.Items.Add(resx.GetString("RES_0193"));
				cboReport.Items.Add(resx.GetString("RES_0194"));
				// Setting SelectedIndex raises SelectedIndexChanged, which does nothing here
				// because isLoading is still true.
				cboReport.SelectedIndex = 0;

				cboProtocol.Items.Add(resx.GetString("RES_0195"));
				cboProtocol.Items.Add(resx.GetString("RES_0196"));
				cboProtocol.Items.Add(resx.GetString("RES_0197"));
				cboProtocol.Items.Add(resx.GetString("RES_0198"));
				cboProtocol.SelectedIndex = 0;

				// getQuery parses the numeric entries as the row count; the last, localized entry
				// means no limit.
				cboCount.Items.Add("10");
				cboCount.Items.Add("20");
				cboCount.Items.Add("50");
				cboCount.Items.Add("100");
				cboCount.Items.Add(resx.GetString("RES_0192"));
				cboCount.SelectedIndex = 0;

				// Drawing and auto-sizing are held off while the source and columns change, and
				// drawing resumes once the chart is bound.
				gData.AutoResize = false;
				gData.Redraw = false;
				if (sSegment==null) {
					// Whole file: every object, largest first, with no filter yet.
					dv = new DataView(sconn.ds.Tables[sFilename+"_objects"],"","size DESC", DataViewRowState.CurrentRows);
				}
				else {
					// The segment name is quoted with single quotes doubled, the DataView
					// expression escape, so a name a'b becomes 'a''b'. The loop keeps the
					// addresses of the last matching row; with no row both stay null and
					// concatenate as empty strings in the filter below.
					DataView dv1 = new DataView(sconn.ds.Tables[sFilename+"_segments"],"segment = '"+sSegment.Replace("'","''")+"'","ip1",DataViewRowState.CurrentRows);
					string ip1 = null;
					string ip2 = null;
					foreach (DataRowView dr in dv1) {
						ip1 = dr["ip1"].ToString();
						ip2 = dr["ip2"].ToString();
					}
					// An object qualifies only when both request_ip and response_ip are one of the
					// two addresses, so traffic in either direction between them matches.
					dv =new DataView(sconn.ds.Tables[sFilename+"_objects"],"(request_ip = '"+ip1+"' or request_ip = '"+ip2+"') and (response_ip = '"+ip1+"' or response_ip = '"+ip2+"')","size DESC",DataViewRowState.CurrentRows);
					dv1 = null;
					ip1 = null;
					ip2 = null;
				}
				// The initial view also uses a value cut-off, taken at the 10th row by size. Ties
				// at that size can show more than 10 rows. A segment's address filter is kept.
				if (dv.Count >10) {
					int counter = 0;
					foreach (DataRowView dr in dv) {
						counter ++;
						if (counter==10) {
							// Example: with sizes 90, 85, and so on, and the 10th row at 12, the
							// filter becomes "size >= 12", or "(<address filter>) and size >= 12"
							// for a segment. With 10 or fewer rows no cut-off is added. The break
							// leaves the loop right after the new filter changes the view being
							// walked.
							dv.RowFilter = (sSegment==null ? "" : "("+dv.RowFilter+") and ")+"size >= "+dr["size"].ToString();
							break;
						}
					}
				}

				// The grid is bound before configGrid because configGrid names and styles the
				// bound columns by position.
				gData.DataSource = dv;
				configGrid();
				// configureChart clears and re-adds the single series, so it must run before the
				// data fields are set on ChartData[0].
				configureChart();
				c1Chart1.DataSource = dv;
				// Bars take their labels from object_name and their lengths from size, matching
				// the size order of the view.
				c1Chart1.ChartGroups[0].ChartData[0].X.DataField = "object_name";
				c1Chart1.ChartGroups[0].ChartData[0].Y.DataField = "size";
				// Value labels longer than 30 characters are cut to 30 plus "...", so a
				// 45-character name becomes 33 characters.
				for (int i = 0; i < c1Chart1.ChartArea.AxisX.ValueLabels.Count; i++) {
					if (c1Chart1.ChartArea.AxisX.ValueLabels[i].Text.Length>30) {
						c1Chart1.ChartArea.AxisX.ValueLabels[i].Text = c1Chart1.ChartArea.AxisX.ValueLabels[i].Text.Substring(0,30)+"...";
					}
				}
				gData.Redraw = true;
                
				#region configure the interactions
				// After these settings only zoom stays active, on a plain left drag;
				// double-clicking the chart undoes it through ResetAxesAndView3D.
				C1.Win.C1Chart.ActionCollection ac = c1Chart1.Interaction.Actions;

				// Make the Rotate unresponsive
				ac["Rotate"].MouseButton = MouseButtons.None;

				// Make the Scale unresponsive
				ac["Scale"].MouseButton = MouseButtons.None;

				// Make the Translate unresponsive
				ac["Translate"].MouseButton = MouseButtons.None;

				// Change the modifier and mouse button for the Zoom action
				ac["Zoom"].Modifier = Keys.None;
				ac["Zoom"].MouseButton = MouseButtons.Left;

				c1Chart1.Interaction.Enabled = true;
				#endregion

				// Sizes the left margin to the widest label, which is why it follows the
				// shortening above.
				AdjustMargin();
			    // Built-in tick labels are turned off because DrawLabels paints the value labels
			    // itself in the plot-area paint handler.
			    c1Chart1.ChartArea.AxisX.TickLabels =  C1.Win.C1Chart.TickLabelsEnum.None;
				c1Chart1.ChartArea.AxisX.OnTop = true;
				c1Chart1.ChartArea.AxisX.Thickness = 1;
				c1Chart1.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
                
				// configureMenu sets check marks from saved settings; setting Checked in code
				// raises no Click, so nothing is saved back during load.
				configureMenu();
				configureToolbar();
                // From here on, combo changes rebuild the view through getQuery.
                isLoading = false;
				Cursor.Current = Cursors.Default;

			}
			catch (Exception exc)
			{
				// On failure the cursor is restored and the message shown; isLoading stays true,
				// so later combo changes do not query.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs after the grid rebinds and shows the row count of dv through the RES_0146 format
		/// string.
		/// </summary>
		private void gData_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try {
				status.Text = string.Format(resx.GetString("RES_0146"),dv.Count);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the selected object in a modal frame holding a uDecode control, passing the row's
		/// filename, its acknowledgement converted to an unsigned 32-bit value, and its
		/// request_frame. The row count includes the header row, so more than one row means a data
		/// row exists; a value that does not convert throws and lands in the catch.
		/// </summary>
		private void gData_DoubleClick(object sender, System.EventArgs e)
		{
			try {
				// open the decode form
				if (gData.Rows.Count>1) {
					uDecode uD = new uDecode(gData.GetData(gData.Row,"filename").ToString(),null,true,Convert.ToUInt32(gData.GetData(gData.Row,"acknowledgement")),Convert.ToInt32(gData.GetData(gData.Row,"request_frame")));
					using fFrames f = new fFrames();
					f.Text = string.Format(resx.GetString("RES_0178"),gData.GetData(gData.Row,"object_name"));
					f.Controls.Add(uD);
					uD.Dock=DockStyle.Fill;
					f.ShowDialog(this);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// All three combo handlers act alike: once loading is over, any change rebuilds the whole
		/// query from the current texts of all three combos.
		/// </summary>
		private void cboReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try {
				if (isLoading==false) getQuery();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void cboProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try {
				if (isLoading==false) getQuery();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		private void cboCount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try {
				if (isLoading==false) getQuery();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Double-click undoes any zoom and view change, then recomputes which value labels have
		/// room.
		/// </summary>
		private void c1Chart1_DoubleClick(object sender, System.EventArgs e)
		{
			ResetAxesAndView3D();
			resetLabels();
		}

		/// <summary>
		/// Fires on every plot-area repaint, so the hand-drawn X labels follow zoom and resizing.
		/// </summary>
		private void c1Chart1_PaintPlotArea(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawLabels(e.Graphics);
		}

		/// <summary>
		/// CheckOnClick has already flipped Checked when Click fires, so Checked is the new state.
		/// Because the chart is inverted, the Y axis runs horizontally and its major grid lines are
		/// the vertical ones.
		/// </summary>
		private void tbVertical_Click(object sender, System.EventArgs e)
		{
			if (this.tbVertical.Checked == true) {
				c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
			} else {
				c1Chart1.ChartArea.AxisY.GridMajor.Visible = false;
			}
		}

		/// <summary>
		/// With the chart inverted, the X axis runs down the side and its major grid lines are
		/// horizontal; the axis line is shown and hidden together with them.
		/// </summary>
		private void tbHorizontal_Click(object sender, System.EventArgs e)
		{
			if (this.tbHorizontal.Checked == true) {
				c1Chart1.ChartArea.AxisX.Visible= true;
				c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
			} else {
				c1Chart1.ChartArea.AxisX.Visible = false;
				c1Chart1.ChartArea.AxisX.GridMajor.Visible = false;
			}
		}

		/// <summary>
		/// Switching on uses the 45, 45, 10 view that configureChart sets.
		/// </summary>
		private void tb3D_Click(object sender, System.EventArgs e)
		{
			if (this.tb3D.Checked == true) {
				this.c1Chart1.ChartGroups[0].Use3D = true;
			} else {
				this.c1Chart1.ChartGroups[0].Use3D = false;
			}
		}

		/// <summary>
		/// Opens the chart control's own property editor, which acts on the live chart.
		/// </summary>
		private void tbProperties_Click(object sender, System.EventArgs e)
		{
			this.c1Chart1.ShowProperties();
		}

		/// <summary>
		/// Same action as double-clicking a grid row.
		/// </summary>
		private void tbDecode_Click(object sender, System.EventArgs e)
		{
			try {
				// open the decode form
				if (gData.Rows.Count>1) {
					uDecode uD = new uDecode(gData.GetData(gData.Row,"filename").ToString(),null,true,Convert.ToUInt32(gData.GetData(gData.Row,"acknowledgement")),Convert.ToInt32(gData.GetData(gData.Row,"request_frame")));
					using fFrames f = new fFrames();
					f.Text = string.Format(resx.GetString("RES_0178"),gData.GetData(gData.Row,"object_name"));
					f.Controls.Add(uD);
					uD.Dock=DockStyle.Fill;
					f.ShowDialog(this);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens an 810 by 500 modal window holding a uWeb control whose address ends with the
		/// row's displayed protocol and error code joined with no separator, so protocol HTTP with
		/// code 404 appends "HTTP404". The window title is RES_0150 formatted with the same two
		/// values.
		/// </summary>
		private void tbCodes_Click(object sender, System.EventArgs e)
		{
			try {
				if (gData.Rows.Count>1) {
					uWeb uW = new uWeb("http://www.vendor.example/nssupport/default.aspx?"+gData.GetDataDisplay(gData.Row,"protocol")+gData.GetDataDisplay(gData.Row,"error_code"));

					using fFrames f = new fFrames();
					f.Text = string.Format(resx.GetString("RES_0150"),gData.GetDataDisplay(gData.Row,"protocol"),gData.GetDataDisplay(gData.Row,"error_code"));
					f.Controls.Add(uW);
					uW.Dock=DockStyle.Fill;
					f.Width = 810;
					f.Height = 500;
					f.ShowDialog(this);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Prints the chart only; the grid is not part of the printout.
		/// </summary>
		private void tbPrint_Click(object sender, System.EventArgs e)
		{
			c1Chart1.PrintChart();
		}

		/// <summary>
		/// Clicking the main part of either split button opens its drop-down, so both halves of the
		/// button act alike.
		/// </summary>
		private void tbClipboard_ButtonClick(object sender, System.EventArgs e)
		{
			this.tbClipboard.ShowDropDown();
		}

		private void tbColumns_ButtonClick(object sender, System.EventArgs e)
		{
			this.tbColumns.ShowDropDown();
		}

		/// <summary>
		/// Saves the grid, header row included through IncludeFixedCells, in the format picked from
		/// the file name's extension rather than from the chosen filter, so a name typed with .csv
		/// under the .xls filter is still written as comma-separated text.
		/// </summary>
		private void tbExport_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try {
				Cursor.Current = Cursors.WaitCursor;
				using SaveFileDialog sd = new SaveFileDialog();
				sd.Title = resx.GetString("RES_0107");
				sd.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
				// FileFilter indices start at 1, so this preselects the .xls entry.
				sd.FilterIndex = 1;

				if (sd.ShowDialog()==DialogResult.OK) {
					Cursor.Current = Cursors.WaitCursor;
					// Lets pending paint messages run so the area under the closed dialog redraws
					// before the save blocks the UI thread.
					Application.DoEvents();
					Cursor.Current = Cursors.WaitCursor;
					switch (System.IO.Path.GetExtension(sd.FileName).ToUpper()) {
						case ".XLS":
							gData.SaveGrid(sd.FileName,C1.Win.C1FlexGrid.FileFormatEnum.Excel,C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
							break;
						case ".CSV":
							gData.SaveGrid(sd.FileName,C1.Win.C1FlexGrid.FileFormatEnum.TextComma,C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
							break;
						case ".TXT":
							gData.SaveGrid(sd.FileName,C1.Win.C1FlexGrid.FileFormatEnum.TextTab,C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
							break;
						// Any extension other than .xls, .csv or .txt, compared in upper case,
						// stops with an error and nothing is written.
						default:
							MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
					}
					Cursor.Current = Cursors.Default;
					MessageBox.Show(string.Format(resx.GetString("RES_0179"),sd.FileName),resx.GetString("RES_0180"),MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(exc.Message,Application.ProductName+" "+resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Produces a metafile image of the chart with its frame removed; after ResetBorder the
		/// solid ControlDark border from configureChart is set again.
		/// </summary>
		private void menuOffice_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try {
				c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.None;
				c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Wmf);
				c1Chart1.Style.ResetBorder();
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Solid;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				Cursor.Current = Cursors.Default;
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as the metafile item, producing a bitmap image instead.
		/// </summary>
		private void menuBitmap_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try {
				c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.None;
				c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp);
				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Solid;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				Cursor.Current = Cursors.Default;
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Each column menu item passes its grid column name and its new check state to setColumn,
		/// which saves the state under "rpttopten" and shows or hides the column. Some item names
		/// differ from their columns: menuType drives "extension", menuStatus drives "error_desc"
		/// and menuTotalDuration drives "duration_time".
		/// </summary>
		private void menuType_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","extension",this.menuType.Checked);
		}

		private void menuName_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","object_name",this.menuName.Checked);
		}

		private void menuError_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","error",this.menuError.Checked);
		}

		private void menuCode_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","error_code",this.menuCode.Checked);
		}

		private void menuStatus_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","error_desc",this.menuStatus.Checked);
		}

		private void menuProtocol_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","protocol",this.menuProtocol.Checked);
		}

		private void menuSize_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","size",this.menuSize.Checked);
		}

		private void menuThroughput_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","throughput",this.menuThroughput.Checked);
		}

		private void menuTotalDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","duration_time",this.menuTotalDuration.Checked);
		}

		private void menuServerDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","server_time",this.menuServerDuration.Checked);
		}

		private void menuNetworkDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","network_time",this.menuNetworkDuration.Checked);
		}

		private void menuTotalFrames_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","total_frames",this.menuTotalFrames.Checked);
		}

		private void menuRequestFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","request_frame",this.menuRequestFrame.Checked);
		}

		private void menuResponseFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","response_frame",this.menuResponseFrame.Checked);
		}

		private void menuRequestStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","request_start_time",this.menuRequestStarted.Checked);
		}

		private void menuResponseStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","response_start_time",this.menuResponseStarted.Checked);
		}

		private void menuResponseEnded_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","response_end_time",this.menuResponseEnded.Checked);
		}

		private void menuRequestName_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","request_name",this.menuRequestName.Checked);
		}

		private void menuRequestIP_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","request_ip",this.menuRequestIP.Checked);
		}

		private void menuRequestPort_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","request_port",this.menuRequestPort.Checked);
		}

		private void menuResponseName_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","response_name",this.menuResponseName.Checked);
		}

		private void menuResponseIP_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","response_ip",this.menuResponseIP.Checked);
		}

		private void menuResponsePort_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","response_port",this.menuResponsePort.Checked);
		}

		private void menuSequence_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","sequence",this.menuSequence.Checked);
		}

		private void menuAcknowledgement_Click(object sender, System.EventArgs e)
		{
			setColumn("rpttopten","acknowledgement",this.menuAcknowledgement.Checked);
		}

		#endregion

		#region public functions

		/// <summary>
		/// Rebuilds dv from scratch on each call: it picks the order field from the report combo,
		/// applies the segment's address filter, builds a protocol filter, adds a cut-off on the
		/// order field so that roughly N rows remain, then rebinds the grid and chart and sets the
		/// header and Y axis title. Because a new DataView replaces dv, no filter from an earlier
		/// query carries over.
		/// </summary>
		private void getQuery()
		{
			Cursor.Current = Cursors.WaitCursor;
			string orderfield = null;
			// The report combo's first entry orders by size and its second by duration_time,
			// compared against the same resource strings Load filled the combo with.
			if (cboReport.Text==resx.GetString("RES_0193")) orderfield = "size";
			else if (cboReport.Text==resx.GetString("RES_0194")) orderfield = "duration_time";
			// orderfield either size or duration_time
			if (sSegment==null) {
				// Unlike Load, the sort follows the chosen order field.
				dv = new DataView(sconn.ds.Tables[sFilename+"_objects"],"",orderfield+" DESC", DataViewRowState.CurrentRows);
			} else {
				// Same segment lookup as in Load: an escaped name, the last row's two addresses,
				// and both ends of each object restricted to them.
				DataView dv1 = new DataView(sconn.ds.Tables[sFilename+"_segments"],"segment = '"+sSegment.Replace("'","''")+"'","ip1",DataViewRowState.CurrentRows);
				string ip1 = null;
				string ip2 = null;
				foreach (DataRowView dr in dv1) {
					ip1 = dr["ip1"].ToString();
					ip2 = dr["ip2"].ToString();
				}
				dv =new DataView(sconn.ds.Tables[sFilename+"_objects"],"(request_ip = '"+ip1+"' or request_ip = '"+ip2+"') and (response_ip = '"+ip1+"' or response_ip = '"+ip2+"')",orderfield+" DESC",DataViewRowState.CurrentRows);
				dv1 = null;
				ip1 = null;
				ip2 = null;
			}

			string ft = null;
			// The first protocol entry accepts any non-empty protocol; each of the others matches
			// a fixed set of stored protocol values.
			if (cboProtocol.Text==resx.GetString("RES_0195")) {
				ft = "protocol <> ''";
			} else if (cboProtocol.Text==resx.GetString("RES_0196")) {
				ft = "protocol = 'MSSQL' or protocol = 'MYSQL' or protocol = 'ORACLE'";
			} else if (cboProtocol.Text==resx.GetString("RES_0197")) {
				ft = "protocol = 'SMB'";
			} else if (cboProtocol.Text==resx.GetString("RES_0198")) {
				ft = "protocol = 'HTTP' or protocol = 'HTTPS'";
			}
			// In a segment, the protocol filter is kept within the segment's addresses.
			if (sSegment!=null) ft = "("+ft+") and "+dv.RowFilter;
			// Cut-off: the Nth row of the view, in its current order, gives the threshold. Rows
			// are counted before the protocol filter is set, so the threshold comes from rows of
			// every protocol and the protocol filter then narrows the rows above it. Example: a
			// count of 20 with the 20th size at 3.5 gives "(ft) and (size >= 3.5)".
			if (cboCount.Text!=resx.GetString("RES_0192")) {
				int counter = 0;
				foreach (DataRowView dr in dv) {
					counter ++;
					// Convert.ToInt32 only ever sees the numeric entries, because the no-limit
					// entry takes the else branch.
					if (counter==Convert.ToInt32(cboCount.Text)) {
						dv.RowFilter = "("+ft+") and ("+orderfield+" >= "+dr[orderfield].ToString()+")";
						break;
					}
				}
				// With fewer than N rows, such as 7 rows for a count of 20, the loop ends with
				// counter at 7 and only the protocol filter applies.
				if (counter < Convert.ToInt32(cboCount.Text)) dv.RowFilter = ft;
			} else {
				// The no-limit entry applies the protocol filter alone.
				dv.RowFilter = ft;
			}
			// Rebind: configGrid restyles the columns the new source brings, and the Y field
			// follows the order field so the bars show the ranked measure.
			gData.AutoResize = false;
			gData.Redraw = false;
			gData.DataSource = dv;
			configGrid();
			c1Chart1.DataSource = dv;
			c1Chart1.ChartGroups[0].ChartData[0].X.DataField = "object_name";
			c1Chart1.ChartGroups[0].ChartData[0].Y.DataField = orderfield;
			gData.Redraw = true;

			// check dataview count
			if (dv.Count<=0) {
				// With no rows, the Y axis and plot box are hidden, and the header uses RES_0228
				// for the first protocol entry or RES_0229 formatted with the protocol text.
				c1Chart1.ChartArea.AxisY.Visible = false;
				c1Chart1.ChartArea.PlotArea.Boxed = false;
				if (cboProtocol.Text==resx.GetString("RES_0195")) {
					c1Chart1.Header.Text = resx.GetString("RES_0228");
				} else {
					c1Chart1.Header.Text = string.Format(resx.GetString("RES_0229"),cboProtocol.Text);
				}
			} else if (cboReport.Text==resx.GetString("RES_0193")) {//size
				// Size report: the Y title is the RES_0191 text that configureChart also sets, and
				// the header is RES_0225 formatted with the row count and either RES_0026 for the
				// first protocol entry or the chosen protocol text.
				c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0191");
				c1Chart1.ChartArea.AxisY.Visible = true;
				c1Chart1.ChartArea.PlotArea.Boxed = true;
				if (cboProtocol.Text==resx.GetString("RES_0195")) {
					c1Chart1.Header.Text = string.Format(resx.GetString("RES_0225"),dv.Count,resx.GetString("RES_0026"));
				} else {
					c1Chart1.Header.Text = string.Format(resx.GetString("RES_0225"),dv.Count,cboProtocol.Text);
				}
			} else { //duration_time
				// Duration report: same pattern, using RES_0227 for the axis and RES_0226 for the
				// header.
				c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0227");
				c1Chart1.ChartArea.AxisY.Visible = true;
				c1Chart1.ChartArea.PlotArea.Boxed = true;
				if (cboProtocol.Text==resx.GetString("RES_0195")) {
					c1Chart1.Header.Text = string.Format(resx.GetString("RES_0226"),dv.Count,resx.GetString("RES_0026"));
				} else {
					c1Chart1.Header.Text = string.Format(resx.GetString("RES_0226"),dv.Count,cboProtocol.Text);
				}
			}

			// Labels are shortened to 30 characters plus "..." as in Load.
			for (int i = 0; i < c1Chart1.ChartArea.AxisX.ValueLabels.Count; i++) {
				if (c1Chart1.ChartArea.AxisX.ValueLabels[i].Text.Length>30) {
					c1Chart1.ChartArea.AxisX.ValueLabels[i].Text = c1Chart1.ChartArea.AxisX.ValueLabels[i].Text.Substring(0,30)+"...";
				}
			}
			// Autoscaling and label visibility are reset for the new data, as a chart double-click
			// would do.
			ResetAxesAndView3D();
			resetLabels();

			Cursor.Current = Cursors.Default;
		}


		#endregion

		#region private functions

		/// <summary>
		/// Styles the bound grid: names all 26 columns by position, sets captions, widths, formats
		/// and alignment by name, applies the saved order and visibility, and maps images into the
		/// error and extension columns. Every later step looks columns up by name, so the naming
		/// must come first.
		/// </summary>
		private void configGrid()
		{
			// Naming by index requires the objects table to expose its columns in this order; a
			// table with fewer columns makes the index throw, which the catch reports.
			try {
				// Initialize the externally stored column names
				gData.Cols[0].Name = "filename";
				gData.Cols[1].Name = "extension";
				gData.Cols[2].Name = "object_name";
				gData.Cols[3].Name = "error";
				gData.Cols[4].Name = "error_code";
				gData.Cols[5].Name = "error_desc";
				gData.Cols[6].Name = "protocol";
				gData.Cols[7].Name = "size";
				gData.Cols[8].Name = "throughput";
				gData.Cols[9].Name = "duration_time";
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

				// Set the localized column captions
				gData.Cols["filename"].Caption = resx.GetString("RES_0143");
				gData.Cols["extension"].Caption = resx.GetString("RES_0154");
				gData.Cols["object_name"].Caption = resx.GetString("RES_0145");
				gData.Cols["error"].Caption = resx.GetString("RES_0144");
				gData.Cols["error_code"].Caption = resx.GetString("RES_0152");
				gData.Cols["error_desc"].Caption = resx.GetString("RES_0153");
				gData.Cols["protocol"].Caption = resx.GetString("RES_0103");
				gData.Cols["size"].Caption = resx.GetString("RES_0209");
				gData.Cols["throughput"].Caption = resx.GetString("RES_0155");
				gData.Cols["duration_time"].Caption = resx.GetString("RES_0156");
				gData.Cols["server_time"].Caption = resx.GetString("RES_0157");
				gData.Cols["network_time"].Caption = resx.GetString("RES_0158");
				gData.Cols["total_frames"].Caption = resx.GetString("RES_0159");
				gData.Cols["request_frame"].Caption = resx.GetString("RES_0160");
				gData.Cols["response_frame"].Caption = resx.GetString("RES_0161");
				gData.Cols["request_start_time"].Caption = resx.GetString("RES_0162");
				gData.Cols["response_start_time"].Caption = resx.GetString("RES_0163");
				gData.Cols["response_end_time"].Caption = resx.GetString("RES_0164");
				gData.Cols["request_name"].Caption = resx.GetString("RES_0165");
				gData.Cols["request_ip"].Caption = resx.GetString("RES_0166");
				gData.Cols["request_port"].Caption = resx.GetString("RES_0167");
				gData.Cols["response_name"].Caption = resx.GetString("RES_0168");
				gData.Cols["response_ip"].Caption = resx.GetString("RES_0169");
				gData.Cols["response_port"].Caption = resx.GetString("RES_0170");
				gData.Cols["sequence"].Caption = resx.GetString("RES_0113");
				gData.Cols["acknowledgement"].Caption = resx.GetString("RES_0114");

				// set the column widths
				gData.Cols["filename"].Width = 100;
				gData.Cols["extension"].Width = 40;
				gData.Cols["object_name"].Width = 250;
				gData.Cols["error"].Width = 40;
				gData.Cols["error_code"].Width = 50;
				gData.Cols["error_desc"].Width = 150;
				gData.Cols["protocol"].Width = 60;
				gData.Cols["size"].Width = 60;
				// These formats apply to numeric values: 1234.5 in size shows as "1,234.50 kb",
				// and the ms formats round to whole numbers, so 12.6 shows as "13 ms".
				gData.Cols["size"].Format = "#,##0.00 kb";
				gData.Cols["throughput"].Width = 80;
				gData.Cols["throughput"].Format = "#,##0.00 kbps";
				gData.Cols["duration_time"].Width = 70;
				gData.Cols["duration_time"].Format = "#,##0 ms";
				gData.Cols["server_time"].Width = 70;
				gData.Cols["server_time"].Format = "#,##0 ms";
				gData.Cols["network_time"].Width = 70;
				gData.Cols["network_time"].Format = "#,##0 ms";
				gData.Cols["total_frames"].Width = 80;
				gData.Cols["request_frame"].Width = 100;
				gData.Cols["response_frame"].Width = 100;
				gData.Cols["request_start_time"].Width = 170;
				// Times use a 12-hour clock with milliseconds and the AM/PM marker.
				gData.Cols["request_start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gData.Cols["response_start_time"].Width = 170;
				gData.Cols["response_start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gData.Cols["response_end_time"].Width = 170;
				gData.Cols["response_end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gData.Cols["request_name"].Width = 150;
				gData.Cols["request_ip"].Width = 100;
				gData.Cols["request_port"].Width = 60;
				gData.Cols["response_name"].Width = 150;
				gData.Cols["response_ip"].Width = 100;
				gData.Cols["response_port"].Width = 60;
				gData.Cols["sequence"].Width = 100;
				gData.Cols["acknowledgement"].Width = 100;

				// set the alignments
				gData.Cols["filename"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["extension"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				gData.Cols["object_name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["error"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				gData.Cols["error_code"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				gData.Cols["error_desc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["protocol"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["size"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["throughput"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["duration_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["server_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["network_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["total_frames"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["request_frame"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["response_frame"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["request_start_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["response_start_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["response_end_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["request_name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["request_ip"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["request_port"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["response_name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["response_ip"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gData.Cols["response_port"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["sequence"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gData.Cols["acknowledgement"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

				// set the defaults again
				cSettings settings = new cSettings();
				// Each saved row holds the column name, its position and its visibility in fields
				// 0, 1 and 2; the rows are applied in the order they are stored, each Move before
				// its visibility.
				using (DataSet ds = settings.loadColumns("rpttopten")) {
					System.Data.DataTableReader reader = ds.CreateDataReader(ds.Tables["rpttopten"]);
					if (reader.HasRows) {
						while (reader.Read()) {
							// A saved name that matches none of the 26 columns throws, so the
							// catch reports it and the image setup below is skipped.
							gData.Cols[reader.GetValue(0).ToString()].Move(Convert.ToInt16(reader.GetValue(1)));
							gData.Cols[reader.GetValue(0).ToString()].Visible = Convert.ToBoolean(reader.GetValue(2));
						}
					}
					reader.Close();
				}
				settings = null;

                // fixed error colum
				Hashtable error = new Hashtable();
				// An error cell whose value is 1 maps to image 0, and with ImageAndText off the
				// image replaces the text in mapped cells.
				error.Add(1,iExtension.Images[0]);
				gData.Cols["error"].ImageMap = error;
				gData.Cols["error"].ImageAndText = false;
				gData.Cols["error"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

                // pieces imagemap and apply to extension
				string[] glyph = {"error","text/html","text/css","text/xml","image/jpeg","image/gif","application/x-javascript","sql","application/x-shockwave-flash","image/x-icon","application/x-pointplus","text/plain","image/png","unknown","application/x-msdownload","audio/x-wav","text/x-component","pop3"};
				Hashtable glyphs = new Hashtable();
				// Keys pair with images by index, glyph[0] with image 0 and so on, up to the image
				// list's count; an extension cell whose value equals a key shows that image.
				for (Int32 i=0;i<iExtension.Images.Count;i++) {
					glyphs.Add(glyph[i],iExtension.Images[i]);
				}

                gData.Cols["extension"].ImageMap = glyphs;
				gData.Cols["extension"].ImageAndText = false;
				gData.Cols["extension"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
				// Rows are sized last, after formats and images are in place.
				gData.AutoSizeRows();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Prepares one bar series: Inverted swaps the axes so bars run horizontally and the
		/// object-name axis runs down the side. The series list is cleared and one series added so
		/// that ChartData[0] exists when the data fields are set afterwards.
		/// </summary>
		private void configureChart()
		{
			try {
				c1Chart1.ChartArea.Margins.Left = 0;
				c1Chart1.ChartArea.Margins.Right = 0;
				c1Chart1.ChartArea.Margins.Top = 0;
				c1Chart1.ChartArea.Margins.Bottom = 0;
				c1Chart1.ChartArea.Inverted = true;
				c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
				c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
				c1Chart1.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;
				c1Chart1.ChartGroups[0].ChartData[0].FillStyle.Color1 = System.Drawing.Color.SlateBlue;
				c1Chart1.ChartGroups[0].ChartData[0].FillStyle.Color2 = System.Drawing.Color.SlateBlue;
				c1Chart1.BackColor = Color.White;
				// The header font is the current header font one point larger and bold, and the
				// header text starts formatted with "10" to match the default count.
				Font hf = new Font(c1Chart1.Header.Style.Font.FontFamily.Name,c1Chart1.Header.Style.Font.SizeInPoints+1,FontStyle.Bold);
				c1Chart1.Header.Style.Font = hf;
				c1Chart1.Header.Text= string.Format(resx.GetString("RES_0190"),"10");
				c1Chart1.Header.ResetSizeDefault();
				c1Chart1.Header.Visible = true;

				// The X axis starts hidden; tbHorizontal shows it together with its grid.
				c1Chart1.ChartArea.AxisX.Visible = false;
				c1Chart1.ChartArea.AxisX.Text = null;
				c1Chart1.ChartArea.AxisX.Thickness = 1;
				c1Chart1.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

				c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0191");
				c1Chart1.ChartArea.AxisY.Thickness=1;

				// These 3D values are the ones ResetAxesAndView3D restores; Use3D stays off until
				// the 3D button is checked.
				c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
				c1Chart1.ChartGroups[0].Use3D = false;

				c1Chart1.ChartArea.PlotArea.BackColor = Color.White;
				c1Chart1.ChartArea.PlotArea.Boxed = true;
				c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Solid;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Undoes zoom by returning both axes to automatic limits and restores the 3D view. Repaint
		/// is off while both change, so the chart draws once, when it is turned back on.
		/// </summary>
		private void ResetAxesAndView3D()
		{
			c1Chart1.Repaint = false;

			// reset the axes
			C1.Win.C1Chart.AxesCollection axs = c1Chart1.ChartArea.Axes;
			C1.Win.C1Chart.Axis ax;
			ax = axs["X"];
			ax.AutoMax = true;
			ax.AutoMin = true;
			ax = axs["Y"];
			ax.AutoMax = true;
			ax.AutoMin = true;

			// reset the view
			C1.Win.C1Chart.View3D view = c1Chart1.ChartArea.PlotArea.View3D;
			// The view returns to the 45, 45, 10 set in configureChart.
			view.Depth = 10;
			view.Rotation = 45;
			view.Elevation = 45;

			c1Chart1.Repaint = true;
		}

		/// <summary>
		/// Measures every X value label in the axis font and sets the left margin to the widest
		/// one, rounded; labels 120.4 and 187.6 pixels wide give a margin of 188.
		/// </summary>
		private void AdjustMargin()
		{
			C1.Win.C1Chart.Axis ax = c1Chart1.ChartArea.AxisX;
			int labelCnt = ax.ValueLabels.Count;

			// calculate the margins required to accomodate the labels
			Graphics g = c1Chart1.CreateGraphics();
			int maxWid = 0;
			for (int i = 0; i < labelCnt; i++)
			{
				C1.Win.C1Chart.ValueLabel lb = ax.ValueLabels[i];
				SizeF sz = g.MeasureString(lb.Text, ax.Font);
				if (sz.Width > maxWid)
					maxWid = (int)Math.Round(sz.Width);
			}
			g.Dispose();

			// adjust left margin accordingly
			c1Chart1.ChartArea.Margins.Left = maxWid;
		}

		/// <summary>
		/// Hides value labels that would crowd each other by making them transparent instead of
		/// removing them. A label is kept only when its value lies within the axis range and its
		/// pixel position is at least 1.1 font heights from the last kept label; with a 13-pixel
		/// font (14.3-pixel spacing), labels 10 pixels apart alternate between kept and hidden.
		/// </summary>
		private void resetLabels()
		{
			C1.Win.C1Chart.ChartGroup g = c1Chart1.ChartGroups[0];
			C1.Win.C1Chart.Axis ax = c1Chart1.ChartArea.AxisX;

			int labelCnt = ax.ValueLabels.Count;
			float minSep = ax.Font.Height * 1.1f;
			int firstCoord = 0;

			// iterate over labels and show only those that fit
			for (int i = 0; i < labelCnt; i++)
			{
				C1.Win.C1Chart.ValueLabel lb = ax.ValueLabels[i];

				bool toShow = false;
				if (lb.NumericValue >= ax.Min && lb.NumericValue <= ax.Max)
				{
					int x = 0, y = 0;
					// DataCoordToCoord turns the label's value into client pixels; on the inverted
					// chart the y result is the position along the X axis. A label it cannot place
					// stays hidden.
					if (g.DataCoordToCoord(lb.NumericValue, 0, ref x, ref y))
					{
						// check whether pixel separation is enough
						if (firstCoord == 0 || Math.Abs(firstCoord - y) >= minSep)
						{
							toShow = true;
							firstCoord = y;
						}
					}
				}
				// Hidden labels keep their text and lose only their colour, so a later call can
				// show them again.
				lb.Color = toShow ? ax.ForeColor : System.Drawing.Color.Transparent;
			}
		}

		/// <summary>
		/// Paints the X value labels itself, right-aligned against the left edge of the axis
		/// rectangle and centred on their position, with the same 1.1-font-height spacing rule as
		/// resetLabels.
		/// </summary>
		private void DrawLabels(Graphics g)
		{
			C1.Win.C1Chart.Axis ax = c1Chart1.ChartArea.AxisX;
			int labelCnt = ax.ValueLabels.Count;
			float minSep = ax.Font.Height * 1.1f;
			int firstCoord = 0;

			Rectangle rcAxis = ax.GetAxisRect();

			// iterate over labels and draw those that fit
			for (int i = 0; i < labelCnt; i++)
			{
				C1.Win.C1Chart.ValueLabel lb = ax.ValueLabels[i];

				if (lb.NumericValue >= ax.Min && lb.NumericValue <= ax.Max)
				{
					// Interpolates over the axis rectangle, with ax.Min at its bottom and ax.Max
					// at its top: bottom 200, height 150, range 0 to 10 and value 4 give y = 200 -
					// 150 * 4 / 10 = 140.
					int y = (int)Math.Round((double)rcAxis.Bottom - (double)rcAxis.Height * (lb.NumericValue - ax.Min) / (ax.Max - ax.Min));
					if (firstCoord == 0 || Math.Abs(firstCoord - y) >= minSep)
					{
						// set text format
						StringFormat sf = new StringFormat();
						// Far alignment ends the text at the given x, so labels sit left of the
						// axis, in the margin AdjustMargin made.
						sf.Alignment = StringAlignment.Far;
						sf.LineAlignment = StringAlignment.Center;

						// draw label text
						g.DrawString(lb.Text, ax.Font, System.Drawing.Brushes.Black, new PointF((float)rcAxis.Left, (float)y), sf);

						firstCoord = y;
					}
				}
			}
		}

		/// <summary>
		/// Saves the visibility first and then applies it to the grid; if saving throws, the grid
		/// column is left as it was and the error is shown.
		/// </summary>
		private void setColumn(string module, string column, bool visible)
		{
			try {
				cSettings settings = new cSettings();
				settings.saveColumn(module,column,visible);
				gData.Cols[column].Visible = visible;
				settings = null;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Localizes the column menu and sets each item's check from the saved visibility (field 2)
		/// of its column in "rpttopten". Setting Checked in code raises no Click, so nothing is
		/// saved back here, and saved rows whose names have no menu item, such as filename, fall
		/// through the switch.
		/// </summary>
		private void configureMenu()
		{
			try {
				menuType.Text = resx.GetString("RES_0154");
				menuName.Text = resx.GetString("RES_0145");
				menuErrors.Text = resx.GetString("RES_0176");
				menuError.Text = resx.GetString("RES_0144");
				menuCode.Text = resx.GetString("RES_0152");
				menuStatus.Text = resx.GetString("RES_0153");
				menuProtocol.Text = resx.GetString("RES_0103");
				menuSize.Text = resx.GetString("RES_0209");
				menuThroughput.Text = resx.GetString("RES_0155");
				menuDuration.Text = resx.GetString("RES_0156");
				menuTotalDuration.Text = resx.GetString("RES_0175");
				menuServerDuration.Text = resx.GetString("RES_0157");
				menuNetworkDuration.Text = resx.GetString("RES_0158");
				menuFrames.Text = resx.GetString("RES_0177");
				menuTotalFrames.Text = resx.GetString("RES_0159");
				menuRequestFrame.Text = resx.GetString("RES_0160");
				menuResponseFrame.Text = resx.GetString("RES_0161");
				menuArrivalTime.Text = resx.GetString("RES_0219");
				menuRequestStarted.Text = resx.GetString("RES_0162");
				menuResponseStarted.Text = resx.GetString("RES_0163");
				menuResponseEnded.Text = resx.GetString("RES_0164");
				menuRequest.Text = resx.GetString("RES_0171");
				menuRequestName.Text = resx.GetString("RES_0165");
				menuRequestIP.Text = resx.GetString("RES_0166");
				menuRequestPort.Text = resx.GetString("RES_0173");
				menuResponse.Text = resx.GetString("RES_0172");
				menuResponseName.Text = resx.GetString("RES_0168");
				menuResponseIP.Text = resx.GetString("RES_0169");
				menuResponsePort.Text = resx.GetString("RES_0174");
				menuSequence.Text = resx.GetString("RES_0113");
				menuAcknowledgement.Text = resx.GetString("RES_0114");

                cSettings settings = new cSettings();
				using (DataSet ds = settings.loadColumns("rpttopten")) {
					System.Data.DataTableReader reader = ds.CreateDataReader(ds.Tables["rpttopten"]);
					if (reader.HasRows) {
						string sField;
						while (reader.Read()) {
							sField = reader.GetValue(0).ToString();
							switch (sField) {
								case "extension":
									menuType.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "object_name":
									menuName.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "error":
									menuError.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "error_code":
									menuCode.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "error_desc":
									menuStatus.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "protocol":
									menuProtocol.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "size":
									menuSize.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "throughput":
									menuThroughput.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "duration_time":
									menuTotalDuration.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "server_time":
									menuServerDuration.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "network_time":
									menuNetworkDuration.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "total_frames":
									menuTotalFrames.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "request_frame":
									menuRequestFrame.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "response_frame":
									menuResponseFrame.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "request_start_time":
									menuRequestStarted.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "response_start_time":
									menuResponseStarted.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "response_end_time":
									menuResponseEnded.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "request_name":
									menuRequestName.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "request_ip":
									menuRequestIP.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "request_port":
									menuRequestPort.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "response_name":
									menuResponseName.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "response_ip":
									menuResponseIP.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "response_port":
									menuResponsePort.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "sequence":
									menuSequence.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
								case "acknowledgement":
									menuAcknowledgement.Checked = Convert.ToBoolean(reader.GetValue(2));
									break;
							}
						}
					}
					reader.Close();
				}
				settings = null;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Icon-only buttons get empty text and a localized tooltip; tbExport keeps its text
		/// because it shows both image and text. The filter toolbar labels are localized last.
		/// </summary>
		private void configureToolbar()
		{
			tbVertical.Text = "";
			tbVertical.ToolTipText= resx.GetString("RES_0121");
			tbHorizontal.Text = "";
			tbHorizontal.ToolTipText = resx.GetString("RES_0122");
			tb3D.Text="";
			tb3D.ToolTipText = resx.GetString("RES_0123");
			tbProperties.Text = "";
			tbProperties.ToolTipText = resx.GetString("RES_0147");
			tbDecode.Text = "";
			tbDecode.ToolTipText = resx.GetString("RES_0148");
			tbCodes.Text = "";
			tbCodes.ToolTipText = resx.GetString("RES_0149");
			tbExport.Text = resx.GetString("RES_0105");
			tbExport.ToolTipText = resx.GetString("RES_0107");
			tbClipboard.Text = "";
			tbClipboard.ToolTipText = resx.GetString("RES_0125");
			tbPrint.Text = "";
			tbPrint.ToolTipText = resx.GetString("RES_0126");
			tbColumns.Text = "";
			tbColumns.ToolTipText = resx.GetString("RES_0108");
			lblReport.Text = resx.GetString("RES_0188");
			lblFilter.Text = resx.GetString("RES_0111");
			lblTop.Text = resx.GetString("RES_0189");
		}

		#endregion
	}
}
