/*
 * Shows the objects of one capture, read from tables in the shared Singleton DataSet, either as a
 * Gantt timeline chart or as a grid with request and response text panes. On Load it builds the
 * field dv over the "_objects" table, optionally narrowed to one segment's IP pair, binds it to
 * the grid, then configures grid, chart, menus and toolbar in that order. The grid, the chart and
 * the status count all read dv, so a RowFilter set on it changes all three. Selecting a row reads
 * the matching frames from the "_frames" table and the capture file to fill the panes, while
 * column menus persist visibility through cSettings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using BorderStyleEnum = C1.Win.C1Chart.BorderStyleEnum;
using TextAlignEnum = C1.Win.C1FlexGrid.TextAlignEnum;
using ImageAlignEnum = C1.Win.C1FlexGrid.ImageAlignEnum;

namespace DrareDor
{
	public class uAnalyze : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ToolStrip toolbarMain;
		private System.Windows.Forms.ToolStripButton tbFilter;
		private System.Windows.Forms.ToolStripButton tbTimeline;
		private System.Windows.Forms.ToolStripButton tbExport;
		private System.Windows.Forms.ToolStripSeparator tbDataSpace02;
		private System.Windows.Forms.ToolStripSplitButton tbColumns;
		private System.Windows.Forms.ToolStripMenuItem menuType;
		private System.Windows.Forms.ToolStripMenuItem menuName;
		private System.Windows.Forms.ToolStripSeparator menuSpace01;
		private System.Windows.Forms.ToolStripMenuItem menuProtocol;
		private System.Windows.Forms.ToolStripMenuItem menuDuration;
		private System.Windows.Forms.ToolStripSeparator menuSpace02;
		private System.Windows.Forms.ToolStripMenuItem menuSize;
		private System.Windows.Forms.ToolStripMenuItem menuFrames;
		private System.Windows.Forms.ToolStripSeparator menuSpace03;
		private System.Windows.Forms.ToolStripSeparator menuSpace04;
		private System.Windows.Forms.ToolStripMenuItem menuResponse;
		private System.Windows.Forms.ToolStripSeparator menuSpace05;
		private System.Windows.Forms.ToolStripMenuItem menuArrivalTime;
		private System.Windows.Forms.ToolStripSeparator menuSpace06;
		private System.Windows.Forms.ToolStripMenuItem menuSequence;
		private System.Windows.Forms.ToolStripMenuItem menuAcknowledgement;
		private System.Windows.Forms.ToolStripLabel status;
		private System.Windows.Forms.ToolStrip toolbarFilter;
		private System.Windows.Forms.ToolStripLabel lblFilter;
		private System.Windows.Forms.ToolStripComboBox cboColumn;
		private System.Windows.Forms.ToolStripComboBox cboOperator;
		private System.Windows.Forms.ToolStripTextBox txtCriteria;
		private System.Windows.Forms.ToolStripButton tbApply;
		private System.Windows.Forms.ImageList iExtension;
		private System.Windows.Forms.ToolStripMenuItem menuErrors;
		private System.Windows.Forms.ToolStripMenuItem menuError;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem menuCode;
		private System.Windows.Forms.ToolStripMenuItem menuStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuTotalDuration;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem menuServerDuration;
		private System.Windows.Forms.ToolStripMenuItem menuNetworkDuration;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem menuTotalFrames;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem menuRequestFrame;
		private System.Windows.Forms.ToolStripMenuItem menuResponseFrame;
		private System.Windows.Forms.ToolStripMenuItem menuRequestStarted;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem menuResponseStarted;
		private System.Windows.Forms.ToolStripMenuItem menuResponseEnded;
		private System.Windows.Forms.ToolStripMenuItem menuRequest;
		private System.Windows.Forms.ToolStripMenuItem menuRequestIP;
		private System.Windows.Forms.ToolStripMenuItem menuRequestPort;
		private System.Windows.Forms.ToolStripMenuItem menuResponseIP;
		private System.Windows.Forms.ToolStripMenuItem menuResponsePort;
		private C1.Win.C1Chart.C1Chart c1Chart1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private C1.Win.C1FlexGrid.C1FlexGrid gFiles;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolStripButton tbData;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbVertical;
		private System.Windows.Forms.ToolStripButton tbHorizontal;
		private System.Windows.Forms.ToolStripSeparator tbChartSpace01;
		private System.Windows.Forms.ToolStripButton tb3D;
		private System.Windows.Forms.ToolStripButton tbProperties;
		private System.Windows.Forms.ToolStripSeparator tbChartSpace02;
		private System.Windows.Forms.ToolStripSplitButton tbClipboard;
		private System.Windows.Forms.ToolStripButton tbPrint;
		private System.Windows.Forms.ToolStripButton tbDecode;
		private System.Windows.Forms.ToolStripButton tbCodes;
		private System.Windows.Forms.ToolStripSeparator tbDataSpace01;
		private System.Windows.Forms.TextBox txtRequest;
		private System.Windows.Forms.TextBox txtResponse;
		private System.Windows.Forms.ToolStripMenuItem menuOffice;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem menuBitmap;
		private System.Windows.Forms.ToolStripMenuItem menuRequestName;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem menuResponseName;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem menuThroughput;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Every caption, tooltip, menu text and message box title in this control is looked up
		/// here by key, so changing the text means changing the resource, not the code.
		/// </summary>
		private System.Resources.ResourceManager resx = Properties.Resources.ResourceManager;
		/// <summary>
		/// The shared instance whose DataSet ds holds the tables this control reads; each table
		/// name is sFilename plus a suffix such as "_objects", "_segments" or "_frames".
		/// </summary>
		private Singleton sconn = Singleton.GetSingleton();
		/// <summary>
		/// Used only as the prefix of table names in sconn.ds; the file a frame is read from comes
		/// from the row's own filename column instead.
		/// </summary>
		private string sFilename = "";
		/// <summary>
		/// Null means all objects of the capture are shown; any other value, the empty string
		/// included, takes the segment branch in Load and narrows the view to one IP pair.
		/// </summary>
		private string sSegment = "";
		/// <summary>
		/// The one view shared by grid binding, chart data, filtering and the status count. Load
		/// replaces this initial empty view, so nothing may read it before Load has run.
		/// </summary>
		private DataView dv = new DataView();

		/// <summary>
		/// Only stores the two arguments and builds the controls; no data is read until the Load
		/// event, so both values must be set before the control is shown.
		/// </summary>
		public uAnalyze(string filename, string segment)
		{
			sFilename = filename;
			sSegment = segment;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Disposing the designer container also disposes components registered with it, such as
		/// the iExtension image list; the other controls are disposed through the control tree by
		/// the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout and event wiring. Note that tbDecode's Click is wired to
		/// tbFrames_Click, the Filter button starts both disabled and hidden, and the filter
		/// toolbar starts hidden until tbFilter_Click shows it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uAnalyze));
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.toolbarMain = new System.Windows.Forms.ToolStrip();
			this.tbTimeline = new System.Windows.Forms.ToolStripButton();
			this.tbData = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFilter = new System.Windows.Forms.ToolStripButton();
			this.tbExport = new System.Windows.Forms.ToolStripButton();
			this.tbDataSpace01 = new System.Windows.Forms.ToolStripSeparator();
			this.tbDecode = new System.Windows.Forms.ToolStripButton();
			this.tbCodes = new System.Windows.Forms.ToolStripButton();
			this.tbDataSpace02 = new System.Windows.Forms.ToolStripSeparator();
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
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResponseIP = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponsePort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace06 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSequence = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAcknowledgement = new System.Windows.Forms.ToolStripMenuItem();
			this.tbVertical = new System.Windows.Forms.ToolStripButton();
			this.tbHorizontal = new System.Windows.Forms.ToolStripButton();
			this.status = new System.Windows.Forms.ToolStripLabel();
			this.tbChartSpace01 = new System.Windows.Forms.ToolStripSeparator();
			this.tb3D = new System.Windows.Forms.ToolStripButton();
			this.tbProperties = new System.Windows.Forms.ToolStripButton();
			this.tbChartSpace02 = new System.Windows.Forms.ToolStripSeparator();
			this.tbClipboard = new System.Windows.Forms.ToolStripSplitButton();
			this.menuOffice = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuBitmap = new System.Windows.Forms.ToolStripMenuItem();
			this.tbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolbarFilter = new System.Windows.Forms.ToolStrip();
			this.lblFilter = new System.Windows.Forms.ToolStripLabel();
			this.cboColumn = new System.Windows.Forms.ToolStripComboBox();
			this.cboOperator = new System.Windows.Forms.ToolStripComboBox();
			this.txtCriteria = new System.Windows.Forms.ToolStripTextBox();
			this.tbApply = new System.Windows.Forms.ToolStripButton();
			this.iExtension = new System.Windows.Forms.ImageList(this.components);
			this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.gFiles = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.txtRequest = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtResponse = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.toolbarMain.SuspendLayout();
			this.toolbarFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gFiles)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(700, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(2, 395);
			this.panel3.TabIndex = 22;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(2, 395);
			this.panel2.TabIndex = 23;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(2, 393);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(698, 2);
			this.panel4.TabIndex = 24;
			// 
			// toolbarMain
			// 
			this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbTimeline,
			this.tbData,
			this.toolStripSeparator2,
			this.tbFilter,
			this.tbExport,
			this.tbDataSpace01,
			this.tbDecode,
			this.tbCodes,
			this.tbDataSpace02,
			this.tbColumns,
			this.tbVertical,
			this.tbHorizontal,
			this.status,
			this.tbChartSpace01,
			this.tb3D,
			this.tbProperties,
			this.tbChartSpace02,
			this.tbClipboard,
			this.tbPrint});
			this.toolbarMain.Location = new System.Drawing.Point(2, 0);
			this.toolbarMain.Name = "toolbarMain";
			this.toolbarMain.Size = new System.Drawing.Size(698, 25);
			this.toolbarMain.TabIndex = 25;
			// 
			// tbTimeline
			// 
			this.tbTimeline.Image = ((System.Drawing.Image)(resources.GetObject("tbTimeline.Image")));
			this.tbTimeline.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbTimeline.Name = "tbTimeline";
			this.tbTimeline.Size = new System.Drawing.Size(73, 22);
			this.tbTimeline.Text = "Timeline";
			this.tbTimeline.Click += new System.EventHandler(this.tbTimeline_Click);
			// 
			// tbData
			// 
			this.tbData.Image = ((System.Drawing.Image)(resources.GetObject("tbData.Image")));
			this.tbData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbData.Name = "tbData";
			this.tbData.Size = new System.Drawing.Size(51, 22);
			this.tbData.Text = "Data";
			this.tbData.Click += new System.EventHandler(this.tbData_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tbFilter
			// 
			this.tbFilter.Enabled = false;
			this.tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
			this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(53, 22);
			this.tbFilter.Text = "Filter";
			this.tbFilter.Visible = false;
			this.tbFilter.Click += new System.EventHandler(this.tbFilter_Click);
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
			// tbDataSpace01
			// 
			this.tbDataSpace01.Name = "tbDataSpace01";
			this.tbDataSpace01.Size = new System.Drawing.Size(6, 25);
			// 
			// tbDecode
			// 
			this.tbDecode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbDecode.Image = ((System.Drawing.Image)(resources.GetObject("tbDecode.Image")));
			this.tbDecode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbDecode.Name = "tbDecode";
			this.tbDecode.Size = new System.Drawing.Size(23, 22);
			this.tbDecode.Text = "toolStripButton7";
			this.tbDecode.Click += new System.EventHandler(this.tbFrames_Click);
			// 
			// tbCodes
			// 
			this.tbCodes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbCodes.Image = ((System.Drawing.Image)(resources.GetObject("tbCodes.Image")));
			this.tbCodes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbCodes.Name = "tbCodes";
			this.tbCodes.Size = new System.Drawing.Size(23, 22);
			this.tbCodes.Text = "toolStripButton8";
			this.tbCodes.Click += new System.EventHandler(this.tbCodes_Click);
			// 
			// tbDataSpace02
			// 
			this.tbDataSpace02.Name = "tbDataSpace02";
			this.tbDataSpace02.Size = new System.Drawing.Size(6, 25);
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
			this.menuType.Size = new System.Drawing.Size(205, 22);
			this.menuType.Text = "menuType";
			this.menuType.Click += new System.EventHandler(this.menuType_Click);
			// 
			// menuName
			// 
			this.menuName.CheckOnClick = true;
			this.menuName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuName.Name = "menuName";
			this.menuName.Size = new System.Drawing.Size(205, 22);
			this.menuName.Text = "menuName";
			this.menuName.Click += new System.EventHandler(this.menuName_Click);
			// 
			// menuSpace01
			// 
			this.menuSpace01.Name = "menuSpace01";
			this.menuSpace01.Size = new System.Drawing.Size(202, 6);
			// 
			// menuErrors
			// 
			this.menuErrors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuError,
			this.toolStripMenuItem2,
			this.menuCode,
			this.menuStatus});
			this.menuErrors.Name = "menuErrors";
			this.menuErrors.Size = new System.Drawing.Size(205, 22);
			this.menuErrors.Text = "menuErrors";
			// 
			// menuError
			// 
			this.menuError.CheckOnClick = true;
			this.menuError.Name = "menuError";
			this.menuError.Size = new System.Drawing.Size(137, 22);
			this.menuError.Text = "menuError";
			this.menuError.Click += new System.EventHandler(this.menuError_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(134, 6);
			// 
			// menuCode
			// 
			this.menuCode.CheckOnClick = true;
			this.menuCode.Name = "menuCode";
			this.menuCode.Size = new System.Drawing.Size(137, 22);
			this.menuCode.Text = "menuCode";
			this.menuCode.Click += new System.EventHandler(this.menuCode_Click);
			// 
			// menuStatus
			// 
			this.menuStatus.CheckOnClick = true;
			this.menuStatus.Name = "menuStatus";
			this.menuStatus.Size = new System.Drawing.Size(137, 22);
			this.menuStatus.Text = "menuStatus";
			this.menuStatus.Click += new System.EventHandler(this.menuStatus_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(202, 6);
			// 
			// menuProtocol
			// 
			this.menuProtocol.CheckOnClick = true;
			this.menuProtocol.Name = "menuProtocol";
			this.menuProtocol.Size = new System.Drawing.Size(205, 22);
			this.menuProtocol.Text = "menuProtocol";
			this.menuProtocol.Click += new System.EventHandler(this.menuProtocol_Click);
			// 
			// menuSize
			// 
			this.menuSize.CheckOnClick = true;
			this.menuSize.Name = "menuSize";
			this.menuSize.Size = new System.Drawing.Size(205, 22);
			this.menuSize.Text = "menuSize";
			this.menuSize.Click += new System.EventHandler(this.menuSize_Click);
			// 
			// menuThroughput
			// 
			this.menuThroughput.CheckOnClick = true;
			this.menuThroughput.Name = "menuThroughput";
			this.menuThroughput.Size = new System.Drawing.Size(205, 22);
			this.menuThroughput.Text = "menuThroughput";
			this.menuThroughput.Click += new System.EventHandler(this.menuThroughput_Click);
			// 
			// menuSpace02
			// 
			this.menuSpace02.Name = "menuSpace02";
			this.menuSpace02.Size = new System.Drawing.Size(202, 6);
			// 
			// menuDuration
			// 
			this.menuDuration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuTotalDuration,
			this.toolStripMenuItem3,
			this.menuServerDuration,
			this.menuNetworkDuration});
			this.menuDuration.Name = "menuDuration";
			this.menuDuration.Size = new System.Drawing.Size(205, 22);
			this.menuDuration.Text = "menuDuration";
			// 
			// menuTotalDuration
			// 
			this.menuTotalDuration.CheckOnClick = true;
			this.menuTotalDuration.Name = "menuTotalDuration";
			this.menuTotalDuration.Size = new System.Drawing.Size(196, 22);
			this.menuTotalDuration.Text = "menuTotalDuration";
			this.menuTotalDuration.Click += new System.EventHandler(this.menuTotalDuration_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(193, 6);
			// 
			// menuServerDuration
			// 
			this.menuServerDuration.CheckOnClick = true;
			this.menuServerDuration.Name = "menuServerDuration";
			this.menuServerDuration.Size = new System.Drawing.Size(196, 22);
			this.menuServerDuration.Text = "menuServerDuration";
			this.menuServerDuration.Click += new System.EventHandler(this.menuServerDuration_Click);
			// 
			// menuNetworkDuration
			// 
			this.menuNetworkDuration.CheckOnClick = true;
			this.menuNetworkDuration.Name = "menuNetworkDuration";
			this.menuNetworkDuration.Size = new System.Drawing.Size(196, 22);
			this.menuNetworkDuration.Text = "menuNetworkDuration";
			this.menuNetworkDuration.Click += new System.EventHandler(this.menuNetworkDuration_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(202, 6);
			// 
			// menuFrames
			// 
			this.menuFrames.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuTotalFrames,
			this.toolStripMenuItem5,
			this.menuRequestFrame,
			this.menuResponseFrame});
			this.menuFrames.Name = "menuFrames";
			this.menuFrames.Size = new System.Drawing.Size(205, 22);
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
			this.menuSpace03.Size = new System.Drawing.Size(202, 6);
			// 
			// menuArrivalTime
			// 
			this.menuArrivalTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuRequestStarted,
			this.toolStripMenuItem6,
			this.menuResponseStarted,
			this.menuResponseEnded});
			this.menuArrivalTime.Name = "menuArrivalTime";
			this.menuArrivalTime.Size = new System.Drawing.Size(205, 22);
			this.menuArrivalTime.Text = "menuArrivalTime";
			// 
			// menuRequestStarted
			// 
			this.menuRequestStarted.CheckOnClick = true;
			this.menuRequestStarted.Name = "menuRequestStarted";
			this.menuRequestStarted.Size = new System.Drawing.Size(192, 22);
			this.menuRequestStarted.Text = "menuRequestStarted";
			this.menuRequestStarted.Click += new System.EventHandler(this.menuRequestStarted_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(189, 6);
			// 
			// menuResponseStarted
			// 
			this.menuResponseStarted.CheckOnClick = true;
			this.menuResponseStarted.Name = "menuResponseStarted";
			this.menuResponseStarted.Size = new System.Drawing.Size(192, 22);
			this.menuResponseStarted.Text = "menuResponseStarted";
			this.menuResponseStarted.Click += new System.EventHandler(this.menuResponseStarted_Click);
			// 
			// menuResponseEnded
			// 
			this.menuResponseEnded.CheckOnClick = true;
			this.menuResponseEnded.Name = "menuResponseEnded";
			this.menuResponseEnded.Size = new System.Drawing.Size(192, 22);
			this.menuResponseEnded.Text = "menuResponseEnded";
			this.menuResponseEnded.Click += new System.EventHandler(this.menuResponseEnded_Click);
			// 
			// menuSpace05
			// 
			this.menuSpace05.Name = "menuSpace05";
			this.menuSpace05.Size = new System.Drawing.Size(202, 6);
			// 
			// menuRequest
			// 
			this.menuRequest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuRequestName,
			this.toolStripMenuItem8,
			this.menuRequestIP,
			this.menuRequestPort});
			this.menuRequest.Name = "menuRequest";
			this.menuRequest.Size = new System.Drawing.Size(205, 22);
			this.menuRequest.Text = "menuRequest";
			// 
			// menuRequestName
			// 
			this.menuRequestName.CheckOnClick = true;
			this.menuRequestName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuRequestName.Name = "menuRequestName";
			this.menuRequestName.Size = new System.Drawing.Size(179, 22);
			this.menuRequestName.Text = "menuRequestName";
			this.menuRequestName.Click += new System.EventHandler(this.menuRequestName_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(176, 6);
			// 
			// menuRequestIP
			// 
			this.menuRequestIP.CheckOnClick = true;
			this.menuRequestIP.Name = "menuRequestIP";
			this.menuRequestIP.Size = new System.Drawing.Size(179, 22);
			this.menuRequestIP.Text = "menuRequestIP";
			this.menuRequestIP.Click += new System.EventHandler(this.menuRequestIP_Click);
			// 
			// menuRequestPort
			// 
			this.menuRequestPort.CheckOnClick = true;
			this.menuRequestPort.Name = "menuRequestPort";
			this.menuRequestPort.Size = new System.Drawing.Size(179, 22);
			this.menuRequestPort.Text = "menuRequestPort";
			this.menuRequestPort.Click += new System.EventHandler(this.menuRequestPort_Click);
			// 
			// menuSpace04
			// 
			this.menuSpace04.Name = "menuSpace04";
			this.menuSpace04.Size = new System.Drawing.Size(202, 6);
			// 
			// menuResponse
			// 
			this.menuResponse.CheckOnClick = true;
			this.menuResponse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuResponseName,
			this.toolStripMenuItem9,
			this.menuResponseIP,
			this.menuResponsePort});
			this.menuResponse.Name = "menuResponse";
			this.menuResponse.Size = new System.Drawing.Size(205, 22);
			this.menuResponse.Text = "menuResponse";
			// 
			// menuResponseName
			// 
			this.menuResponseName.CheckOnClick = true;
			this.menuResponseName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuResponseName.Name = "menuResponseName";
			this.menuResponseName.Size = new System.Drawing.Size(187, 22);
			this.menuResponseName.Text = "menuResponseName";
			this.menuResponseName.Click += new System.EventHandler(this.menuResponseName_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(184, 6);
			// 
			// menuResponseIP
			// 
			this.menuResponseIP.CheckOnClick = true;
			this.menuResponseIP.Name = "menuResponseIP";
			this.menuResponseIP.Size = new System.Drawing.Size(187, 22);
			this.menuResponseIP.Text = "menuResponseIP";
			this.menuResponseIP.Click += new System.EventHandler(this.menuResponseIP_Click);
			// 
			// menuResponsePort
			// 
			this.menuResponsePort.CheckOnClick = true;
			this.menuResponsePort.Name = "menuResponsePort";
			this.menuResponsePort.Size = new System.Drawing.Size(187, 22);
			this.menuResponsePort.Text = "menuResponsePort";
			this.menuResponsePort.Click += new System.EventHandler(this.menuResponsePort_Click);
			// 
			// menuSpace06
			// 
			this.menuSpace06.Name = "menuSpace06";
			this.menuSpace06.Size = new System.Drawing.Size(202, 6);
			// 
			// menuSequence
			// 
			this.menuSequence.CheckOnClick = true;
			this.menuSequence.Name = "menuSequence";
			this.menuSequence.Size = new System.Drawing.Size(205, 22);
			this.menuSequence.Text = "menuSequence";
			this.menuSequence.Click += new System.EventHandler(this.menuSequence_Click);
			// 
			// menuAcknowledgement
			// 
			this.menuAcknowledgement.CheckOnClick = true;
			this.menuAcknowledgement.Name = "menuAcknowledgement";
			this.menuAcknowledgement.Size = new System.Drawing.Size(205, 22);
			this.menuAcknowledgement.Text = "menuAcknowledgement";
			this.menuAcknowledgement.Click += new System.EventHandler(this.menuAcknowledgement_Click);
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
			// status
			// 
			this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(39, 22);
			this.status.Text = "Status";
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
			this.menuOffice.Size = new System.Drawing.Size(187, 22);
			this.menuOffice.Text = "To Office Application";
			this.menuOffice.Click += new System.EventHandler(this.menuOffice_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(184, 6);
			// 
			// menuBitmap
			// 
			this.menuBitmap.Name = "menuBitmap";
			this.menuBitmap.Size = new System.Drawing.Size(187, 22);
			this.menuBitmap.Text = "As a Bitmap";
			this.menuBitmap.Click += new System.EventHandler(this.menuBitmap_Click);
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
			// toolbarFilter
			// 
			this.toolbarFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbarFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblFilter,
			this.cboColumn,
			this.cboOperator,
			this.txtCriteria,
			this.tbApply});
			this.toolbarFilter.Location = new System.Drawing.Point(2, 25);
			this.toolbarFilter.Name = "toolbarFilter";
			this.toolbarFilter.Size = new System.Drawing.Size(698, 25);
			this.toolbarFilter.TabIndex = 26;
			this.toolbarFilter.Visible = false;
			// 
			// lblFilter
			// 
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(36, 22);
			this.lblFilter.Text = "Filter:";
			// 
			// cboColumn
			// 
			this.cboColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumn.Name = "cboColumn";
			this.cboColumn.Size = new System.Drawing.Size(121, 25);
			// 
			// cboOperator
			// 
			this.cboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOperator.Name = "cboOperator";
			this.cboOperator.Size = new System.Drawing.Size(75, 25);
			// 
			// txtCriteria
			// 
			this.txtCriteria.Name = "txtCriteria";
			this.txtCriteria.Size = new System.Drawing.Size(150, 25);
			// 
			// tbApply
			// 
			this.tbApply.Image = ((System.Drawing.Image)(resources.GetObject("tbApply.Image")));
			this.tbApply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbApply.Name = "tbApply";
			this.tbApply.Size = new System.Drawing.Size(58, 22);
			this.tbApply.Text = "Apply";
			this.tbApply.Click += new System.EventHandler(this.tbApply_Click);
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
			// c1Chart1
			// 
			this.c1Chart1.BackColor = System.Drawing.Color.White;
			this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Right;
			this.c1Chart1.Interaction.RotateData = "AxesXY;Alt;Left";
			this.c1Chart1.Interaction.ScaleData = "AxesXY;Control;Left";
			this.c1Chart1.Interaction.TranslationData = "AxesXY;Shift;Left";
			this.c1Chart1.Interaction.ZoomData = "AxesXY;None;Left";
			this.c1Chart1.Location = new System.Drawing.Point(345, 25);
			this.c1Chart1.Name = "c1Chart1";
			this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
			this.c1Chart1.Size = new System.Drawing.Size(355, 368);
			this.c1Chart1.TabIndex = 56;
			this.c1Chart1.PaintPlotArea += new System.Windows.Forms.PaintEventHandler(this.c1Chart1_PaintPlotArea);
			this.c1Chart1.DoubleClick += new System.EventHandler(this.c1Chart1_DoubleClick);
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
			this.splitContainer1.Panel1.Controls.Add(this.gFiles);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(343, 368);
			this.splitContainer1.SplitterDistance = 248;
			this.splitContainer1.TabIndex = 57;
			// 
			// gFiles
			// 
			this.gFiles.AllowEditing = false;
			this.gFiles.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.gFiles.ColumnInfo = "17,0,0,0,0,85,Columns:";
			this.gFiles.Cursor = System.Windows.Forms.Cursors.Default;
			this.gFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gFiles.ExtendLastCol = true;
			this.gFiles.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.gFiles.Location = new System.Drawing.Point(0, 0);
			this.gFiles.Name = "gFiles";
			this.gFiles.Rows.DefaultSize = 1;
			this.gFiles.Rows.MinSize = 18;
			this.gFiles.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.gFiles.Size = new System.Drawing.Size(343, 248);
			this.gFiles.TabIndex = 36;
			this.gFiles.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gFiles_AfterDataRefresh);
			this.gFiles.DoubleClick += new System.EventHandler(this.gFiles_DoubleClick);
			this.gFiles.RowColChange += new System.EventHandler(this.gFiles_RowColChange);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.txtRequest);
			this.splitContainer2.Panel1.Controls.Add(this.label3);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.txtResponse);
			this.splitContainer2.Panel2.Controls.Add(this.label4);
			this.splitContainer2.Size = new System.Drawing.Size(343, 116);
			this.splitContainer2.SplitterDistance = 169;
			this.splitContainer2.TabIndex = 0;
			// 
			// txtRequest
			// 
			this.txtRequest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRequest.Location = new System.Drawing.Point(0, 18);
			this.txtRequest.Multiline = true;
			this.txtRequest.Name = "txtRequest";
			this.txtRequest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRequest.Size = new System.Drawing.Size(169, 98);
			this.txtRequest.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(169, 18);
			this.label3.TabIndex = 5;
			this.label3.Text = "Request";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtResponse
			// 
			this.txtResponse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtResponse.Location = new System.Drawing.Point(0, 18);
			this.txtResponse.Multiline = true;
			this.txtResponse.Name = "txtResponse";
			this.txtResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtResponse.Size = new System.Drawing.Size(170, 98);
			this.txtResponse.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(170, 18);
			this.label4.TabIndex = 4;
			this.label4.Text = "Response";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// uAnalyze
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.c1Chart1);
			this.Controls.Add(this.toolbarFilter);
			this.Controls.Add(this.toolbarMain);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Name = "uAnalyze";
			this.Size = new System.Drawing.Size(702, 395);
			this.Load += new System.EventHandler(this.uAnalyze_Load);
			this.toolbarMain.ResumeLayout(false);
			this.toolbarMain.PerformLayout();
			this.toolbarFilter.ResumeLayout(false);
			this.toolbarFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gFiles)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Builds the view and configures everything in a fixed order: redraw off, timeline panel
		/// chosen, dv created and bound, grid columns named and styled, chart set up and filled,
		/// menus and toolbar labelled, redraw back on. configureGrid must follow the binding
		/// because it names columns by position in the bound table.
		/// </summary>
		private void uAnalyze_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				// Both views fill the same area; getPanel decides which one is visible.
				gFiles.Dock = DockStyle.Fill;
				c1Chart1.Dock = DockStyle.Fill;
				// Hidden only briefly: getPanel(0) below makes the chart visible again and hides
				// the grid's split container, so the control always opens on the timeline.
				c1Chart1.Visible = false;
				gFiles.AutoResize = false;
				// Suppresses repainting while the binding and the many column changes below are
				// applied; it is set back to true only at the end of the try block.
				gFiles.Redraw = false;
				getPanel(0);
				// Without a segment every object row is shown, ordered by request_frame.
				if (sSegment == null)
				{
					dv = new System.Data.DataView(sconn.ds.Tables[sFilename + "_objects"], "", "request_frame", System.Data.DataViewRowState.CurrentRows);
				}
				else
				{
					// Single quotes in the segment name are doubled because the DataView filter
					// expression delimits string literals with single quotes; for example a
					// segment named a'b becomes the literal 'a''b'.
					DataView d = new System.Data.DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment.Replace("'", "''") + "'", "ip1", System.Data.DataViewRowState.CurrentRows);
					string ip1 = null;
					string ip2 = null;
					// If several segment rows match, the loop keeps the IP pair of the last one in
					// ip1 order; if none match, both stay null and concatenate as empty strings in
					// the filter below.
					foreach (DataRowView drv in d)
					{
						ip1 = drv["ip1"].ToString();
						ip2 = drv["ip2"].ToString();
					}
					// The pair is matched in both directions, so a conversation appears whichever
					// side sent the request: with ip1 A and ip2 B, rows where A requested from B
					// and rows where B requested from A are both kept.
					dv = new System.Data.DataView(sconn.ds.Tables[sFilename + "_objects"], "(request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "')", "request_frame", System.Data.DataViewRowState.CurrentRows);
					d = null;
					ip1 = null;
					ip2 = null;
				}
				// Binding raises AfterDataRefresh, which writes the row count into the status
				// label.
				gFiles.DataSource = dv;
				// configureGrid relies on the columns the binding just created; chartData reads dv
				// directly and can run before the menus are labelled.
				configureGrid();
				configureChart();
				chartData();
				configureMenu();
				configureToolbar();
				// Matches the Redraw = false above; the grid repaints once with all column
				// settings in place.
				gFiles.Redraw = true;
				Cursor.Current = Cursors.Default;
			}
			catch(Exception error)
			{
				// The cursor is reset before the message box so the dialog is not shown under a
				// wait cursor.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Runs after every data refresh of the grid, including those caused by a RowFilter change,
		/// so the status shows the number of rows dv currently passes.
		/// </summary>
		private void gFiles_AfterDataRefresh(object sender, ListChangedEventArgs e)
		{
			try
			{
				status.Text = string.Format(resx.GetString("RES_0146"), dv.Count);
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}
		
		/// <summary>
		/// Opens the frame decoder for the selected object in a modal window, the same action as
		/// the decode toolbar button in tbFrames_Click.
		/// </summary>
		private void gFiles_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
                // Row 0 is the header row, so more than one row means at least one data row exists
                // to decode.
                if (gFiles.Rows.Count > 1)
                {
                    // Decode
                    uDecode decode = new uDecode(gFiles.GetData(gFiles.Row, "filename").ToString(),
                                                null,
                                                true,
                                                Convert.ToUInt32(gFiles.GetData(gFiles.Row, "acknowledgement")),
                                                Convert.ToInt32(gFiles.GetData(gFiles.Row, "request_frame")));
                    // The window title is the RES_0178 format string filled with the row's object
                    // name; the decoder control is docked to fill it before the modal dialog
                    // opens.
                    fFrames fframes = new fFrames();
                    fframes.Text = string.Format(resx.GetString("RES_0178"), gFiles.GetData(gFiles.Row, "object_name"));
                    fframes.Controls.Add(decode);
                    decode.Dock = DockStyle.Fill;
                    fframes.ShowDialog(this);
                }
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Refreshes the request and response panes each time the current grid row changes.
		/// </summary>
		private void gFiles_RowColChange(object sender, System.EventArgs e)
		{
			try
			{
				// Skips the lookup when only the header row exists, since there is no data row to
				// read.
				if (gFiles.Rows.Count > 1)
				{
					getRequestResponse(gFiles.Row);
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Names the bound columns by position, then sets captions, widths, formats and alignment
		/// by name, applies the saved order and visibility from cSettings, and finally attaches the
		/// error and content-type image maps. Any exception stops the remaining steps and is shown
		/// in a message box.
		/// </summary>
		private void configureGrid()
		{
			try
			{
				// These indexes must follow the column order of the "_objects" table, because the
				// binding creates grid columns in table order; a table with columns in another
				// order would get wrong names here and wrong captions and formats below.
				gFiles.Cols[0].Name = "filename";
				gFiles.Cols[1].Name = "extension";
				gFiles.Cols[2].Name = "object_name";
				gFiles.Cols[3].Name = "error";
				gFiles.Cols[4].Name = "error_code";
				gFiles.Cols[5].Name = "error_desc";
				
				gFiles.Cols[6].Name = "protocol";
				gFiles.Cols[7].Name = "size";
				gFiles.Cols[8].Name = "throughput";
				gFiles.Cols[9].Name = "duration_time";
				gFiles.Cols[10].Name = "server_time";
				gFiles.Cols[11].Name = "network_time";
				
				gFiles.Cols[12].Name = "total_frames";
				gFiles.Cols[13].Name = "request_frame";
				gFiles.Cols[14].Name = "response_frame";
				
				gFiles.Cols[15].Name = "request_start_time";
				gFiles.Cols[16].Name = "response_start_time";
				gFiles.Cols[17].Name = "response_end_time";
				
				gFiles.Cols[18].Name = "request_name";
				gFiles.Cols[19].Name = "request_ip";
				gFiles.Cols[20].Name = "request_port";
				
				gFiles.Cols[21].Name = "response_name";
				gFiles.Cols[22].Name = "response_ip";
				gFiles.Cols[23].Name = "response_port";
				
				gFiles.Cols[24].Name = "sequence";
				gFiles.Cols[25].Name = "acknowledgement";
				
				// Captions are resource strings, so the grid header text follows the resource set
				// while the names assigned above stay fixed for code lookups.
				gFiles.Cols["filename"].Caption = resx.GetString("RES_0143");
				gFiles.Cols["extension"].Caption = resx.GetString("RES_0154");
				gFiles.Cols["object_name"].Caption = resx.GetString("RES_0145");
				gFiles.Cols["error"].Caption = resx.GetString("RES_0144");
				gFiles.Cols["error_code"].Caption = resx.GetString("RES_0152");
				gFiles.Cols["error_desc"].Caption = resx.GetString("RES_0153");
				
				gFiles.Cols["protocol"].Caption = resx.GetString("RES_0103");
				gFiles.Cols["size"].Caption = resx.GetString("RES_0209");
				gFiles.Cols["throughput"].Caption = resx.GetString("RES_0155");
				gFiles.Cols["duration_time"].Caption = resx.GetString("RES_0156");
				gFiles.Cols["server_time"].Caption = resx.GetString("RES_0157");
				gFiles.Cols["network_time"].Caption = resx.GetString("RES_0158");
				
				gFiles.Cols["total_frames"].Caption = resx.GetString("RES_0159");
				gFiles.Cols["request_frame"].Caption = resx.GetString("RES_0160");
				gFiles.Cols["response_frame"].Caption = resx.GetString("RES_0161");
				
				gFiles.Cols["request_start_time"].Caption = resx.GetString("RES_0162");
				gFiles.Cols["response_start_time"].Caption = resx.GetString("RES_0163");
				gFiles.Cols["response_end_time"].Caption = resx.GetString("RES_0164");
				
				gFiles.Cols["request_name"].Caption = resx.GetString("RES_0165");
				gFiles.Cols["request_ip"].Caption = resx.GetString("RES_0166");
				gFiles.Cols["request_port"].Caption = resx.GetString("RES_0167");
				
				gFiles.Cols["response_name"].Caption = resx.GetString("RES_0168");
				gFiles.Cols["response_ip"].Caption = resx.GetString("RES_0169");
				gFiles.Cols["response_port"].Caption = resx.GetString("RES_0170");
				
				
				gFiles.Cols["sequence"].Caption = resx.GetString("RES_0113");
				gFiles.Cols["acknowledgement"].Caption = resx.GetString("RES_0114");

				// Widths are in pixels; ExtendLastCol, set in the designer, stretches the last
				// visible column to fill the grid.
				gFiles.Cols["filename"].Width = 100;
				gFiles.Cols["extension"].Width = 40;
                gFiles.Cols["object_name"].Width = 250;
				gFiles.Cols["error"].Width = 40;
				gFiles.Cols["error_code"].Width = 50;
				gFiles.Cols["error_desc"].Width = 150;
				
                gFiles.Cols["protocol"].Width = 60;
                gFiles.Cols["size"].Width = 60;
				// The format adds a thousands separator, two decimals and a literal suffix, for
				// example a value of 1234.5 displays as "1,234.50 kb"; only the display changes,
				// the stored value stays numeric.
				gFiles.Cols["size"].Format = "#,##0.00 kb";
				gFiles.Cols["throughput"].Width = 80;
				gFiles.Cols["throughput"].Format = "#,##0.00 kbps";
				gFiles.Cols["duration_time"].Width = 70;
				// Whole milliseconds with separators: 1520.6 displays as "1,521 ms". The server
				// and network columns below use the same format.
				gFiles.Cols["duration_time"].Format = "#,##0 ms";
				gFiles.Cols["server_time"].Width = 70;
				gFiles.Cols["server_time"].Format = "#,##0 ms";
				gFiles.Cols["network_time"].Width = 70;
				gFiles.Cols["network_time"].Format = "#,##0 ms";
				
				gFiles.Cols["total_frames"].Width = 80;
				gFiles.Cols["request_frame"].Width = 100;
				gFiles.Cols["response_frame"].Width = 100;
				
				gFiles.Cols["request_start_time"].Width = 170;
				// Day, abbreviated month name, year, then a 12-hour clock with milliseconds and an
				// AM or PM designator; the two response time columns use the same format.
				gFiles.Cols["request_start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gFiles.Cols["response_start_time"].Width = 170;
				gFiles.Cols["response_start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gFiles.Cols["response_end_time"].Width = 170;
				gFiles.Cols["response_end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				
				gFiles.Cols["request_name"].Width = 150;
				gFiles.Cols["request_ip"].Width = 100;
				gFiles.Cols["request_port"].Width = 60;
				
				gFiles.Cols["response_name"].Width = 150;
				gFiles.Cols["response_ip"].Width = 100;
				gFiles.Cols["response_port"].Width = 60;
				
				gFiles.Cols["sequence"].Width = 100;
				gFiles.Cols["acknowledgement"].Width = 100;

				// Text columns are left aligned, numbers, times and ports right aligned, and the
				// image columns centered under their icons.
				gFiles.Cols["filename"].TextAlign = TextAlignEnum.LeftCenter;
				gFiles.Cols["extension"].TextAlign = TextAlignEnum.CenterCenter;
				gFiles.Cols["object_name"].TextAlign = TextAlignEnum.LeftCenter;
				gFiles.Cols["error"].TextAlign = TextAlignEnum.CenterCenter;
				gFiles.Cols["error_code"].TextAlign = TextAlignEnum.CenterCenter;
				gFiles.Cols["error_desc"].TextAlign = TextAlignEnum.LeftCenter;
				
                gFiles.Cols["protocol"].TextAlign = TextAlignEnum.LeftCenter;
                gFiles.Cols["size"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["throughput"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["duration_time"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["server_time"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["network_time"].TextAlign = TextAlignEnum.RightCenter;
				
				gFiles.Cols["total_frames"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["request_frame"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["response_frame"].TextAlign = TextAlignEnum.RightCenter;
				
				gFiles.Cols["request_start_time"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["response_start_time"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["response_end_time"].TextAlign = TextAlignEnum.RightCenter;
				
				gFiles.Cols["request_name"].TextAlign = TextAlignEnum.LeftCenter;
				gFiles.Cols["request_ip"].TextAlign = TextAlignEnum.LeftCenter;
				gFiles.Cols["request_port"].TextAlign = TextAlignEnum.RightCenter;
				
				gFiles.Cols["response_name"].TextAlign = TextAlignEnum.LeftCenter;
				gFiles.Cols["response_ip"].TextAlign = TextAlignEnum.LeftCenter;
				gFiles.Cols["response_port"].TextAlign = TextAlignEnum.RightCenter;
				
				gFiles.Cols["sequence"].TextAlign = TextAlignEnum.RightCenter;
				gFiles.Cols["acknowledgement"].TextAlign = TextAlignEnum.RightCenter;

				// Each saved row holds the column name in field 0, the target position in field 1
				// and a visibility flag in field 2. Rows are applied in reader order and Move
				// shifts the columns between old and new position, so a later move can displace a
				// column placed by an earlier one.
				cSettings settings = new cSettings();
				using (DataSet ds = settings.loadColumns("analyze"))
				{
					using(DataTableReader dtr = ds.CreateDataReader(ds.Tables["analyze"]))
					{
						if (dtr.HasRows)
						{
							while (dtr.Read())
							{
								// An unknown column name in the saved data makes the indexer fail,
								// which ends this method in the catch block before the image maps
								// are attached.
								gFiles.Cols[dtr.GetValue(0).ToString()].Move(Convert.ToInt16(dtr.GetValue(1)));
								gFiles.Cols[dtr.GetValue(0).ToString()].Visible = Convert.ToBoolean(dtr.GetValue(2));
							}
						}
						dtr.Close();
					}
				}
				settings = null;
				
				// The key is a boxed int, and Hashtable compares keys with Equals, so only cells
				// whose value is the Int32 value 1 map to the first image in iExtension.
				Hashtable errors = new Hashtable();
				errors.Add(1, iExtension.Images[0]);
					
				gFiles.Cols["error"].ImageMap = errors;
				// With ImageAndText false, mapped cells show their image without the underlying
				// text, so the error and extension columns display as icons.
				gFiles.Cols["error"].ImageAndText = false;
				gFiles.Cols["error"].ImageAlign = ImageAlignEnum.CenterCenter;
				
				// Position i in this array names image i in iExtension, so the array must hold at
				// least as many entries as the image list has images and keep the same order; both
				// have 18 now. Entries must stay unique because Hashtable.Add throws on a
				// duplicate key.
				string[] map = {"error", "text/html", "text/css", "text/xml", "image/jpeg", "image/gif", "application/x-javascript", "sql", "application/x-shockwave-flash", "image/x-icon", "application/x-pointplus", "text/plain", "image/png", "unknown", "application/x-msdownload", "audio/x-wav", "text/x-component", "pop3"};
				Hashtable extensions = new Hashtable();
				
				// Builds the content-type-to-icon lookup used by the extension column; image 0
				// appears both here under "error" and in the error column map.
				for (int i=0; i < iExtension.Images.Count; i++)
				{
					extensions.Add(map[i], iExtension.Images[i]);
				}
				
				gFiles.Cols["extension"].ImageMap = extensions;
				gFiles.Cols["extension"].ImageAndText = false;
				gFiles.Cols["extension"].ImageAlign = ImageAlignEnum.CenterCenter;
				
				// Row heights are recomputed once after all styles and image maps are in place.
				gFiles.AutoSizeRows();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Fills the filter toolbar's two drop-downs. tbApply_Click recognises the chosen column by
		/// comparing its text with the same resource strings, so the items added here and the
		/// branches there must stay in step.
		/// </summary>
		private void configFilter()
		{
			try
			{
				// Listed in the same order as the branches of tbApply_Click; if two keys resolve
				// to the same localized text, the first matching branch there wins.
				cboColumn.Items.Add(resx.GetString("RES_0113"));
				cboColumn.Items.Add(resx.GetString("RES_0129"));
				cboColumn.Items.Add(resx.GetString("RES_0130"));
				cboColumn.Items.Add(resx.GetString("RES_0128"));
				cboColumn.Items.Add(resx.GetString("RES_0068"));
				cboColumn.Items.Add(resx.GetString("RES_0082"));

				cboColumn.Items.Add(resx.GetString("RES_0220"));
				cboColumn.Items.Add(resx.GetString("RES_0124"));
				cboColumn.Items.Add(resx.GetString("RES_0125"));

				cboColumn.Items.Add(resx.GetString("RES_0221"));
				cboColumn.Items.Add(resx.GetString("RES_0126"));
				cboColumn.Items.Add(resx.GetString("RES_0127"));

				cboColumn.Items.Add(resx.GetString("RES_0090"));
				cboColumn.Items.Add(resx.GetString("RES_0091"));
				cboColumn.SelectedIndex = 0;

				// The surrounding spaces are kept on purpose: the operator text is concatenated
				// straight into the filter expression between the field name and the value.
				cboOperator.Items.Add(" = ");
				cboOperator.Items.Add(" <> ");
				cboOperator.Items.Add(" <= ");
				cboOperator.Items.Add(" >= ");
				cboOperator.SelectedIndex = 0;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Applies a DataView filter expression to the shared dv, which rebinds the grid and
		/// updates the status count, then refreshes the panes and rebuilds the chart from the rows
		/// that remain.
		/// </summary>
		private void filter_Grid(string criteria)
		{
			try
			{
				// Resetting the row state filter makes sure only current rows are considered
				// together with the new expression.
				dv.RowStateFilter = DataViewRowState.CurrentRows;
				// An empty string or null clears the filter and shows every row; an expression
				// naming an unknown field throws and is reported by the catch block.
				dv.RowFilter = criteria;
				
				// With rows left the panes follow the current grid row; with none they are emptied
				// so no text from a filtered-out row remains.
				if (dv.Count > 0)
				{
					getRequestResponse(gFiles.Row);
				}
				else
				{
					txtRequest.Text = "";
					txtResponse.Text = "";
				}
				// Called on empty results too, where chartData shows its footer message instead of
				// bars.
				chartData();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Fills the request and response panes for a grid row. Each side looks up its frame number
		/// in the "_frames" table, reads that frame's bytes from the capture file through cDecode,
		/// and then formats them by protocol: HTTP shows the header block, several protocols show
		/// the stored description, IP shows sequence, acknowledgement and length.
		/// </summary>
		private void getRequestResponse(int row)
		{
			try
			{
				// Negative rows, such as the value the grid reports with no selection, are
				// ignored.
				if (row < 0) 
				{
					return;
				}

				string sEndOfHttpHeader = null;
				
				int iSize = 0;
				int iPayload = 0;
	
				string sHex = null;
				string sProtocol = null;
				string sDescription = null;
				
				uint sequence = 0;
				uint acknowledgement = 0;
				
				// The bound row index must also be past the header row; otherwise the panes keep
				// their previous text.
				if (gFiles.Row < 1) return;
	
				// Protects the lookups below when the grid has no column of that name, for example
				// before the columns have been named.
				if (!gFiles.Cols.Contains("request_frame")) return;
				
				// An empty cell means no request frame was recorded for this object, and the pane
				// says so instead of looking anything up.
				if (gFiles.GetData(row, "request_frame").ToString().Length > 0)
				{
					// This local view shadows the field dv, so the shared view behind the grid and
					// chart is not touched; the filter selects the frame whose number equals the
					// cell value.
					DataView dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "frame = " + gFiles.GetData(row, "request_frame"), "frame", DataViewRowState.CurrentRows);
					
					// Normally one frame matches; if several do, the values of the last one are
					// the ones used below.
					foreach (DataRowView drv in dv)
					{
						iSize = Convert.ToInt32(drv["size"]);
						iPayload = Convert.ToInt32(drv["payload"]);
						sProtocol = drv["protocol"].ToString();
						
						cDecode decode = new cDecode();
						// getPath turns the stored file name into a path, and GetFrameData reads
						// contentSize bytes starting at contentOffset; the hex text built from
						// them is read back two characters per byte by ShowASCII.
						string path = decode.getPath((string)drv["filename"]);
						decode = null;

						sHex = cDecode.ToHexString(cDecode.GetFrameData(path, (UInt64)drv["contentOffset"], (uint)drv["contentSize"]));
		
						// A DataRowView indexer returns DBNull rather than null for a missing
						// value, and DBNull.ToString gives an empty string, so a frame without a
						// description leaves an empty description.
						if (drv["description"] != null)
						{
							sDescription = drv["description"].ToString();
						}
						sequence = Convert.ToUInt32(drv["sequence"]);
						acknowledgement = Convert.ToUInt32(drv["acknowledgement"]);
					}
					
					dv = null;
					
					// Protocol names are compared after ToUpper, so the stored value may use any
					// letter case.
					if (sProtocol.ToUpper() == "HTTP")
					{
						sHex = ShowASCII(sHex, sProtocol, iSize, iPayload);
					
						// A blank line, CR LF CR LF, ends an HTTP header block.
						sEndOfHttpHeader = '\r'.ToString() + '\n'.ToString() + '\r'.ToString() + '\n'.ToString();
						string sEol = '\r'.ToString() + '\n'.ToString();
						
						// Without a blank line everything is shown except what follows the last CR
						// LF; for "GET / HTTP/1.1\r\nHost: x\r\n" the pane shows "GET /
						// HTTP/1.1\r\nHost: x".
						if (sHex.IndexOf(sEndOfHttpHeader) < 0)
						{
							// chop trailing carriage returns if there are any
							if  (sHex.LastIndexOf(sEol) >= 0)
								txtRequest.Text = sHex.Substring(0, sHex.LastIndexOf(sEol));
							else
								txtRequest.Text = sHex;
						}
						else
						{
							// The search starts at index 1, and only the text before the first
							// blank line is shown, so an HTTP body never appears in the pane:
							// "HTTP/1.1 200 OK\r\n\r\nbody" shows "HTTP/1.1 200 OK".
							txtRequest.Text = sHex.Substring(0, (sHex.IndexOf(sEndOfHttpHeader, 1)));
						}
					}
					else if (sProtocol.ToUpper() == "MSSQL")
					{
						// For these protocols the decoded description stored with the frame is
						// shown as is; the raw bytes read above are not used.
						txtRequest.Text = sDescription;
					}
					else if(sProtocol.ToUpper() == "SMB")
					{
						txtRequest.Text = sDescription;
					}
					else if (sProtocol.ToUpper() == "ORACLE")
					{
						txtRequest.Text = sDescription;
					}
					else if (sProtocol.ToUpper() == "FTP")
					{
						txtRequest.Text = sDescription;
					}
					else if (sProtocol.ToUpper() == "IP")
					{
						// IP frames get a three-line summary built from the sequence and
						// acknowledgement numbers and the frame size in bytes.
						txtRequest.Text = "Sequence # " + sequence.ToString() + '\r'.ToString() + '\n'.ToString();
						txtRequest.Text = txtRequest.Text + "Acknowledgement # " + acknowledgement.ToString() + '\r'.ToString() + '\n'.ToString();
						txtRequest.Text = txtRequest.Text + "Length : " + iSize.ToString() + " bytes";
					}
					else
					{
                        // Any other protocol leaves the pane empty rather than showing raw bytes.
                        txtRequest.Text = "";
					}
				}
				else
				{
					// Shown when the object has no request frame number.
					txtRequest.Text = "Unable to determine request";
				}
				
				// Same lookup and formatting as the request side, but the protocol branches run
				// inside the loop, so with several matching frames each one overwrites the pane
				// and the last one stays.
				if (gFiles.GetData(row, "response_frame").ToString().Length > 0)
				{
					// Again a local view over the "_frames" table that leaves the shared field dv
					// untouched.
					DataView dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "frame = " + gFiles.GetData(row, "response_frame"), "frame", DataViewRowState.CurrentRows);
					
					foreach (DataRowView drv in dv)
					{
						iSize = Convert.ToInt32(drv["size"]);
						iPayload = Convert.ToInt32(drv["payload"]);
						sProtocol = drv["protocol"].ToString();
						
						cDecode decode = new cDecode();
						string path = decode.getPath((string)drv["filename"]);
						decode = null;

						sHex = cDecode.ToHexString(cDecode.GetFrameData(path, (UInt64)drv["contentOffset"], (uint)drv["contentSize"]));
						
						if (drv["description"] != null)
						{
							sDescription = drv["description"].ToString();
						}

						sequence = Convert.ToUInt32(drv["sequence"]);
						acknowledgement = Convert.ToUInt32(drv["acknowledgement"]);

						// Here the protocol of the response frame decides the formatting, which
						// can differ from the request side's protocol.
						if (sProtocol.ToUpper() == "HTTP")
						{
							sHex = ShowASCII(sHex, sProtocol, iSize, iPayload);
						
							sEndOfHttpHeader = '\r'.ToString() + '\n'.ToString() + '\r'.ToString() + '\n'.ToString();
							string sEol = '\r'.ToString() + '\n'.ToString();
							
							if (sHex.IndexOf(sEndOfHttpHeader) < 0)
							{
								if  (sHex.LastIndexOf(sEol) >= 0)
									txtResponse.Text = sHex.Substring(0, sHex.LastIndexOf(sEol));
								else
									txtResponse.Text = sHex;
							}
							else
							{
								// Like the request pane, only the header block before the first
								// blank line is kept, so response bodies are not displayed.
								txtResponse.Text = sHex.Substring(0, (sHex.IndexOf(sEndOfHttpHeader, 1)));
							}
						}
						else if (sProtocol.ToUpper() == "MSSQL")
						{
							txtResponse.Text = sDescription;
						}
						else if(sProtocol.ToUpper() == "SMB")
						{
							txtResponse.Text = sDescription;
						}
						else if (sProtocol.ToUpper() == "ORACLE")
						{
							txtResponse.Text = sDescription;
						}
						else if (sProtocol.ToUpper() == "FTP")
						{
							txtResponse.Text = sDescription;
						}
						else if (sProtocol.ToUpper() == "IP")
						{
							txtResponse.Text = "Sequence # " + sequence.ToString() + '\r'.ToString() + '\n'.ToString();
							txtResponse.Text = txtResponse.Text + "Acknowledgement # " + acknowledgement.ToString() + '\r'.ToString() + '\n'.ToString();
							txtResponse.Text = txtResponse.Text + "Length : " + iSize.ToString() + " bytes";
						}
						else
						{
							txtResponse.Text = "";
						}
					}
					dv = null;
				}
				else
				{
					// Shown when the object has no response frame number, for example a request
					// that got no reply in the capture.
					txtResponse.Text = "Unable to determine response";
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Turns a hex string into display text, one character per byte pair. Bytes 32 to 126 and
		/// tab, LF and CR are kept as characters and every other byte becomes a dot. When sProtocol
		/// is exactly "HTTP" it then removes the leading capture and protocol header bytes,
		/// computed from iSize and iPayload, so the text starts at the HTTP data.
		/// </summary>
		public string ShowASCII(string sHexString, string sProtocol, int iSize, int iPayload)
		{
			StringBuilder sb = new StringBuilder();
			string sText;

			try
			{
				sHexString.Trim();
			
				int iHexLength = sHexString.Length;
			
				byte chr = 0;

				// Each step parses two hex digits as one byte; an odd-length string makes
				// Substring throw on its last step, and the catch returns the text converted so
				// far.
				for (int i = 0; i < iHexLength; i+= 2)
				{
					chr = System.Convert.ToByte(sHexString.Substring(i, 2), 16);
					// Tab and CR reach the Append below through their break; LF does the same
					// inside the default case, and only other control or non-ASCII bytes take the
					// continue after appending a dot.
					switch(chr)
					{
						case 9:
							break;
						case 13:
							break;
						default:
							if (chr == 10)
							{
								break;
							}
							else if ((chr < 32) || (chr > 126))
							{
								sb.Append('.');
								continue;
							}
							break;
					}
					sb.Append((char)chr);
				}
			
				// Trimming compares case-sensitively with "HTTP", while getRequestResponse
				// upper-cases before its check, so a protocol stored in another case is converted
				// to text here but not trimmed.
				if (sProtocol == "HTTP")
				{
					int iSrcPortOffset = 0;
					// When the first byte is 0x02 all offsets move by 50 bytes: the byte tested
					// below is read 50 bytes later and 50 more leading characters are removed.
					if (sHexString.Substring(0, 2) == "02")
					{
						iSrcPortOffset = 50;
					}
				
					// Hex index 46 is byte 23 of the frame, or byte 73 with the 50-byte offset;
					// its value selects how many leading bytes are removed below.
					string tcpSegment = sHexString.Substring(46 + iSrcPortOffset * 2, 2);
				
					switch(tcpSegment)
					{
						case "32":
							// When that byte is 0x32, iSize - (iPayload + 2) + offset characters
							// are removed from the front and 17 from the end; with iSize 100,
							// iPayload 60 and offset 0 that is 38 from the front.
							sb = sb.Remove(0, iSize - (iPayload + 2) + iSrcPortOffset);
							sb = sb.Remove(sb.Length - 17, 17);
							break;
						default:
							// In every other case iSize - iPayload + 14 + offset characters are
							// removed; with iSize 100, iPayload 60 and offset 0 that is 54. A
							// count larger than the text makes Remove throw, and the catch then
							// returns the untrimmed text.
							sb = sb.Remove(0, iSize - iPayload + 14 + iSrcPortOffset);
							break;
					}
				}

				sText = sb.ToString();
			}
			catch(Exception)
			{
				// Any failure returns the text built so far instead of throwing, so the caller
				// always gets a string.
				sText = sb.ToString();
			}
			
			return sText;
		}
		
		/// <summary>
		/// Builds a DataView filter expression from the selected column, the operator and the
		/// criteria text, then hands it to filter_Grid. Text fields are quoted with single quotes
		/// doubled; numeric fields are converted first, so non-numeric input throws a
		/// FormatException that the catch reports.
		/// </summary>
		private void tbApply_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				// An empty criteria box is refused with a message and nothing is filtered.
				if (txtCriteria.Text.Length < 1)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(resx.GetString("RES_0059"), resx.GetString("RES_0058"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				string filter = "";
				if (cboColumn.Text == resx.GetString("RES_0113"))
				{
					// With the operator " = " and the criteria O'Neil this yields object  =
					// 'O''Neil', the doubled quote keeping the literal valid.
					filter = "object " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if (cboColumn.Text == resx.GetString("RES_0129"))
				{
					filter = "code " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if (cboColumn.Text == resx.GetString("RES_0130"))
				{
					filter = "status " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if (cboColumn.Text == resx.GetString("RES_0068"))
				{
					filter = "protocol " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if(cboColumn.Text == resx.GetString("RES_0128"))
				{
					// The number is converted before concatenation, so "250" yields duration  =
					// 250 and "abc" throws before any filter is set.
					filter = "duration " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text);
				}
				else if(cboColumn.Text == resx.GetString("RES_0082"))
				{
					// Decimal conversion accepts fractional values, formatted for the expression
					// by the current culture's number format.
					filter = "length " + cboOperator.Text + " " + Convert.ToDecimal(txtCriteria.Text);
				}

				else if (cboColumn.Text == resx.GetString("RES_0220"))
				{
					filter = "request_name " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if(cboColumn.Text == resx.GetString("RES_0124"))
				{
					filter = "request_ip " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if(cboColumn.Text == resx.GetString("RES_0125"))
				{
					// Ports are parsed as Int32, so a port of "80" yields request_port  =  80.
					filter = "request_port " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text);
				}

				else if (cboColumn.Text == resx.GetString("RES_0221"))
				{
					filter = "response_name " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if(cboColumn.Text == resx.GetString("RES_0126"))
				{
					filter = "response_ip " + cboOperator.Text + " '" + txtCriteria.Text.Replace("'", "''") + "'";
				}
				else if(cboColumn.Text == resx.GetString("RES_0127"))
				{
					filter = "response_port " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text);
				}
				else if(cboColumn.Text == resx.GetString("RES_0090"))
				{
					// Sequence and acknowledgement numbers are parsed as Int64, which fits the
					// full unsigned 32-bit range.
					filter = "seq " + cboOperator.Text + " " + Convert.ToInt64(txtCriteria.Text);
				}
				else if(cboColumn.Text == resx.GetString("RES_0091"))
				{
					filter = "ack " + cboOperator.Text + " " + Convert.ToInt64(txtCriteria.Text);
				}

				// If the column text matched none of the branches the filter stays empty, and
				// filter_Grid then clears any previous filter.
				filter_Grid(filter);
				Cursor.Current = Cursors.Default;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, resx.GetString("RES_0057"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// Toggles the filter toolbar. Turning it off also clears the filter on dv and rebuilds the
		/// chart; turning it on only shows the toolbar, and rows are filtered later by the Apply
		/// button.
		/// </summary>
		private void tbFilter_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				if (tbFilter.CheckState == CheckState.Checked)
				{
					// A null RowFilter shows every row again; the status count updates through
					// AfterDataRefresh.
					dv.RowFilter = null;
					gFiles.AutoSizeRows();
					tbFilter.CheckState = CheckState.Unchecked;
					toolbarFilter.Visible = false;
					chartData();
				}
				else
				{
					tbFilter.CheckState = CheckState.Checked;
					toolbarFilter.Visible = true;
				}
				Cursor.Current = Cursors.Default;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Sets the chart up as a 2D Gantt chart with zero margins, a bold header one point larger
		/// than before, a hidden X axis and zoom as the only mouse action. X tick labels are
		/// switched off because DrawLabels paints the value labels itself during PaintPlotArea.
		/// </summary>
		private void configureChart()
		{
			try
			{
				c1Chart1.ChartArea.Margins.Left = 0;
				c1Chart1.ChartArea.Margins.Right = 0;
				c1Chart1.ChartArea.Margins.Top = 0;
				c1Chart1.ChartArea.Margins.Bottom = 0;

				// Each Gantt bar spans from a Y value to a Y1 value, which chartData fills with
				// start and end offsets in seconds.
				c1Chart1.ChartGroups[0].ChartType = Chart2DTypeEnum.Gantt;
				c1Chart1.ChartGroups[0].Gantt.AxisLabelsSource = AxisLabelsSourceEnum.YValues;
				c1Chart1.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
				c1Chart1.ChartArea.AxisX.TickMajor = TickMarksEnum.None;
				c1Chart1.ChartArea.Inverted = true;

				// The new font is built from the control's font name and the header's current
				// point size plus one.
				Font f = new Font(this.Font.Name, c1Chart1.Header.Style.Font.SizeInPoints + 1, FontStyle.Bold);
				c1Chart1.Header.Style.Font = f;
				c1Chart1.Header.Text = resx.GetString("RES_0256");
				c1Chart1.Header.ResetSizeDefault();
				c1Chart1.Header.Visible = true;

				// The axis stays hidden until the horizontal grid button makes it visible; the
				// object names are still drawn by DrawLabels either way.
				c1Chart1.ChartArea.AxisX.Visible = false;
				c1Chart1.ChartArea.AxisX.Text = null;
				c1Chart1.ChartArea.AxisX.Thickness = 1;
				c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0250");
				c1Chart1.ChartArea.AxisY.Thickness = 1;
				
				// These 3D view values only take effect when Use3D is switched on by the 3D
				// button; ResetAxesAndView3D restores the same numbers.
				c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
				c1Chart1.ChartGroups[0].Use3D = false;
				c1Chart1.ChartArea.PlotArea.BackColor = Color.White;
				c1Chart1.ChartArea.PlotArea.Boxed = true;
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.Inset;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				c1Chart1.BackColor = Color.White;

				// Rotate, scale and translate are disabled by giving them no mouse button, and
				// zoom is moved to a plain left drag, overriding the designer's interaction
				// settings.
				ActionCollection interactions = c1Chart1.Interaction.Actions;
				interactions["Rotate"].MouseButton = MouseButtons.None;
				interactions["Scale"].MouseButton = MouseButtons.None;
				interactions["Translate"].MouseButton = MouseButtons.None;
				interactions["Zoom"].Modifier = Keys.None;
				interactions["Zoom"].MouseButton = MouseButtons.Left;
				c1Chart1.Interaction.Enabled = true;

				// No tick labels on X; AdjustMargin reserves left margin for the labels DrawLabels
				// paints.
				c1Chart1.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
				c1Chart1.ChartArea.AxisX.OnTop = true;
				c1Chart1.ChartArea.AxisX.Thickness = 1;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Undoes zooming by returning all four axis limits to automatic and restores the 3D view
		/// to the values configureChart used. Repaint is off during the changes so the chart
		/// redraws once at the end; on success the cursor is left for the caller to reset.
		/// </summary>
		private void ResetAxesAndView3D()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				c1Chart1.Repaint = false;
				c1Chart1.ChartArea.AxisX.AutoMax = true;
				c1Chart1.ChartArea.AxisX.AutoMin = true;
				c1Chart1.ChartArea.AxisY.AutoMax = true;
				c1Chart1.ChartArea.AxisY.AutoMin = true;

				c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
				c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
				c1Chart1.Repaint = true;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets the left chart margin to the width of the widest value label on AxisX, so the
		/// labels DrawLabels right-aligns at the plot's left edge have room. With no labels the
		/// margin becomes 0.
		/// </summary>
		private void AdjustMargin()
		{
			try
			{
				C1.Win.C1Chart.Axis axis = c1Chart1.ChartArea.AxisX;
		
				// determine the maximum width of the value labels
				int count = axis.ValueLabels.Count;

				// The Graphics object is created only for measuring and disposed right after the
				// loop.
				Graphics g = c1Chart1.CreateGraphics();

				int width = 0;
				for (int i = 0; i < count; i++)
				{
					ValueLabel label = axis.ValueLabels[i];
					SizeF s = g.MeasureString(label.Text, axis.Font);
					// Widths are rounded to whole pixels: a widest label measuring 143.6 pixels
					// gives a margin of 144.
					if (s.Width > width)
						width = (int)Math.Round(s.Width);
				}
				g.Dispose();
		
				// apply a margin just large enough to fit the labels
				c1Chart1.ChartArea.Margins.Left = width;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Paints AxisX's value labels along the plot's left edge during PaintPlotArea. Each
		/// label's numeric value is mapped to a vertical pixel position inside the axis rectangle,
		/// labels outside the current Min to Max range are skipped, and a label closer than 1.1
		/// font heights to the last one drawn is dropped so the text does not overlap.
		/// </summary>
		private void DrawLabels(Graphics g)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				ChartGroup group = c1Chart1.ChartGroups[0];
				C1.Win.C1Chart.Axis axis = c1Chart1.ChartArea.AxisX;

				int count = axis.ValueLabels.Count;
				// With a font 13 pixels high the minimum spacing is 14.3 pixels.
				float margin = axis.Font.Height * 1.1f;
		
				// create a format object to align right and middle
				System.Drawing.StringFormat format = new StringFormat();
				// Far alignment ends the text at the given point and Center centers it vertically,
				// so each label sits just left of the plot area, in the margin AdjustMargin
				// reserved.
				format.Alignment = StringAlignment.Far;
				format.LineAlignment = StringAlignment.Center;

				// track the last position where a label was drawn at
				int lastpos = 0;
		
				// get the bounding rectangle of the chart, divided into 'count' rows
				Rectangle rc = axis.GetAxisRect();
				for (int i = 0; i < count; i++)
				{
					ValueLabel label = axis.ValueLabels[i];
					// Skipping values outside Min and Max keeps labels of zoomed-out bars from
					// being drawn outside the plot.
					if (label.NumericValue >= axis.Min && label.NumericValue <= axis.Max)
					{
						// map NumericValue to a horizontal axis position
						int x = (int)Math.Round(rc.Bottom - rc.Height * ((label.NumericValue - axis.Min) / (axis.Max - axis.Min)));
                
						// draw label if not too close to previous one
						if (lastpos == 0 || Math.Abs(lastpos - x) >= margin)
						{
							g.DrawString(label.Text, axis.Font, Brushes.Black, new PointF(rc.Left, x), format);
							lastpos = x;
						}
					}
				}
				Cursor.Current = Cursors.Default;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Runs on every plot repaint, including after zooming, so the drawn labels always follow
		/// the current axis range.
		/// </summary>
		private void c1Chart1_PaintPlotArea(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawLabels(e.Graphics);
		}
		
		/// <summary>
		/// Double-clicking the chart undoes any zoom; the cursor is reset here because
		/// ResetAxesAndView3D leaves it set on success.
		/// </summary>
		private void c1Chart1_DoubleClick(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ResetAxesAndView3D();
			Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Switches between the timeline (0) and the data grid (1), showing only the toolbar
		/// buttons that act on the visible view and keeping the Timeline and Data buttons checked
		/// to match. The Filter button stays hidden in both views; any other value changes nothing.
		/// </summary>
		private void getPanel(int component)
		{
			switch(component)
			{
				case 0:
					c1Chart1.Dock = DockStyle.Fill;
					c1Chart1.Visible = true;
					splitContainer1.Visible = false;

					tbTimeline.CheckState = CheckState.Checked;
					tbData.CheckState = CheckState.Unchecked;

					tbDecode.Visible = false;
					tbCodes.Visible = false;

					tbDataSpace01.Visible = false;
					tbFilter.Visible = false;
					tbExport.Visible = false;

					tbDataSpace02.Visible = false;
					tbColumns.Visible = false;

					tbVertical.Visible = true;
					tbHorizontal.Visible = true;

					tbChartSpace01.Visible = true;
					tb3D.Visible = true;
					tbProperties.Visible = true;

					tbChartSpace02.Visible = true;
					tbClipboard.Visible = true;
					tbPrint.Visible = true;
					break;
				case 1:
					gFiles.Dock = DockStyle.Fill;
					splitContainer1.Visible = true;
					c1Chart1.Visible = false;

					tbVertical.Visible = false;
					tbHorizontal.Visible = false;
					tbChartSpace01.Visible = false;
					tb3D.Visible = false;
					tbProperties.Visible = false;
					tbChartSpace02.Visible = false;
					tbClipboard.Visible = false;
					tbPrint.Visible = false;

					tbTimeline.CheckState = CheckState.Unchecked;
					tbData.CheckState = CheckState.Checked;

					tbDecode.Visible = true;
					tbCodes.Visible = true;

					tbDataSpace01.Visible = true;
					tbFilter.Visible = false;
					tbExport.Visible = true;

					tbDataSpace02.Visible = true;
					tbColumns.Visible = true;
					break;
			}
		}

		/// <summary>
		/// The Timeline and Data buttons are not CheckOnClick; their checked state is set by
		/// getPanel.
		/// </summary>
		private void tbTimeline_Click(object sender, System.EventArgs e)
		{
			getPanel(0);
		}

		private void tbData_Click(object sender, System.EventArgs e)
		{
			getPanel(1);
		}

		/// <summary>
		/// The button is CheckOnClick, so Checked already holds the new state when Click fires; it
		/// toggles the major grid lines of the Y axis.
		/// </summary>
		private void tbVertical_Click(object sender, System.EventArgs e)
		{
			if (tbVertical.Checked == true)
			{
				c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
			}
			else
			{
				c1Chart1.ChartArea.AxisY.GridMajor.Visible = false;
			}
		}

		/// <summary>
		/// Also shows or hides the X axis itself, which configureChart hides initially.
		/// </summary>
		private void tbHorizontal_Click(object sender, System.EventArgs e)
		{
			if (tbHorizontal.Checked == true)
			{
				c1Chart1.ChartArea.AxisX.Visible = true;
				c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
			}
			else
			{
				c1Chart1.ChartArea.AxisX.GridMajor.Visible = false;
				c1Chart1.ChartArea.AxisX.Visible = false;
			}
		}

		/// <summary>
		/// Opens the chart library's property editor; the cursor is not reset here.
		/// </summary>
		private void tbProperties_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			c1Chart1.ShowProperties();
		}

		private void tbPrint_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			c1Chart1.PrintChart();
		}

		/// <summary>
		/// Saves the grid, header row included, in the format chosen by the file extension;
		/// FilterIndex 1 preselects the Excel entry.
		/// </summary>
		private void tbExport_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Export Objects";
			saveFileDialog.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
			saveFileDialog.FilterIndex = 1;
			
			try
			{
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;
					// Lets the closed dialog repaint before the save runs; the wait cursor is then
					// set again because message processing can reset it.
					Application.DoEvents();
					Cursor.Current = Cursors.WaitCursor;
					switch(Path.GetExtension(saveFileDialog.FileName).ToUpper())
					{
						case ".XLS":
							// Only the three listed extensions write a file. Any other extension
							// writes nothing and is told so.
							gFiles.SaveGrid(saveFileDialog.FileName, FileFormatEnum.Excel, FileFlags.IncludeFixedCells);
							break;
						case ".CSV":
							gFiles.SaveGrid(saveFileDialog.FileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells);
							break;
						case ".TXT":
							gFiles.SaveGrid(saveFileDialog.FileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
							break;
						default:
							MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
					}
					Cursor.Current = Cursors.Default;
					MessageBox.Show("The Object data has been successfully exported to " + saveFileDialog.FileName, "Export File Created", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// CheckOnClick has already toggled Checked, so the chart switches between 2D and 3D to
		/// match the button.
		/// </summary>
		private void tb3D_Click(object sender, System.EventArgs e)
		{
			if (tb3D.Checked == true)
			{
				c1Chart1.ChartGroups[0].Use3D = true;
			}
			else
			{
				c1Chart1.ChartGroups[0].Use3D = false;
			}
		}
		
		/// <summary>
		/// Opens a help page for the selected row's status code in a modal window; the page address
		/// is built from the displayed protocol and error_code text of the current row.
		/// </summary>
		private void tbCodes_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if (gFiles.Rows.Count > 1)
				{
					uWeb web = new uWeb("http://docs.example/wiki/page.aspx?id=status-code-" + gFiles.GetDataDisplay(gFiles.Row, "protocol") + "-" + gFiles.GetDataDisplay(gFiles.Row, "error_code"));
					fFrames fframes = new fFrames();
					fframes.Text = resx.GetString("RES_0149");
					fframes.Controls.Add(web);
					web.Dock = DockStyle.Fill;
					fframes.ShowDialog(this);
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Persists a column's visibility for a module and then applies it to the grid. If saving
		/// throws, the grid is left unchanged and the error is shown.
		/// </summary>
		private void setColumn(string module, string column, bool visible)
		{
			try
			{
				cSettings settings = new cSettings();
				settings.saveColumn(module, column, visible);
				gFiles.Cols[column].Visible = visible;
				settings = null;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Each column menu item is CheckOnClick, so Checked already holds the new state when Click
		/// fires; every handler maps one item to one grid column name for the "analyze" module.
		/// </summary>
		private void menuType_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "extension", menuType.Checked);
		}

		private void menuName_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "object_name", menuName.Checked);
		}

		/// <summary>
		/// The three items of the errors submenu control the error icon, the error code and the
		/// error description columns.
		/// </summary>
		private void menuError_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "error", menuError.Checked);
		}

		private void menuCode_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "error_code", menuCode.Checked);
		}

		private void menuStatus_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "error_desc", menuStatus.Checked);
		}

		private void menuProtocol_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "protocol", menuProtocol.Checked);
		}

		private void menuSize_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "size", menuSize.Checked);
		}

		private void menuThroughput_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "throughput", menuThroughput.Checked);
		}

		/// <summary>
		/// The duration submenu controls the total, server and network time columns.
		/// </summary>
		private void menuTotalDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "duration_time", menuTotalDuration.Checked);
		}

		private void menuServerDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "server_time", menuServerDuration.Checked);
		}

		private void menuNetworkDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "network_time", menuNetworkDuration.Checked);
		}

		private void menuTotalFrames_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "total_frames", menuTotalFrames.Checked);
		}

		private void menuRequestFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "request_frame", menuRequestFrame.Checked);
		}

		private void menuResponseFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "response_frame", menuResponseFrame.Checked);
		}

		/// <summary>
		/// The arrival-time submenu controls the request start, response start and response end
		/// columns.
		/// </summary>
		private void menuRequestStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "request_start_time", menuRequestStarted.Checked);
		}

		private void menuResponseStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "response_start_time", menuResponseStarted.Checked);
		}

		private void menuResponseEnded_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "response_end_time", menuResponseEnded.Checked);
		}

		private void menuRequestName_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "request_name", menuRequestName.Checked);
		}

		private void menuRequestIP_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "request_ip", menuRequestIP.Checked);
		}

		private void menuRequestPort_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "request_port", menuRequestPort.Checked);
		}

		private void menuResponseName_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "response_name", menuResponseName.Checked);
		}

		private void menuResponseIP_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "response_ip", menuResponseIP.Checked);
		}

		private void menuResponsePort_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "response_port", menuResponsePort.Checked);
		}

		private void menuSequence_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "sequence", menuSequence.Checked);
		}

		private void menuAcknowledgement_Click(object sender, System.EventArgs e)
		{
			setColumn("analyze", "acknowledgement", menuAcknowledgement.Checked);
		}
		
		/// <summary>
		/// Wired to the decode toolbar button; opens the same decoder as double-clicking a grid
		/// row, for the request frame and acknowledgement number of the current row.
		/// </summary>
		private void tbFrames_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gFiles.Rows.Count > 1)
                {
                    // Decode
                    uDecode decode = new uDecode(gFiles.GetData(gFiles.Row, "filename").ToString(),
                                                null,
                                                true,
                                                Convert.ToUInt32(gFiles.GetData(gFiles.Row, "acknowledgement")),
                                                Convert.ToInt32(gFiles.GetData(gFiles.Row, "request_frame")));
                    fFrames fframes = new fFrames();
                    fframes.Text = string.Format(resx.GetString("RES_0178"), gFiles.GetData(gFiles.Row, "object_name"));
                    fframes.Controls.Add(decode);
                    decode.Dock = DockStyle.Fill;
                    fframes.ShowDialog(this);
                }
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A click on the button part only opens the drop-down, so copying always goes through one
		/// of its items.
		/// </summary>
		private void tbClipboard_ButtonClick(object sender, System.EventArgs e)
		{
			tbClipboard.ShowDropDown();
		}

		/// <summary>
		/// Removes the border so the saved WMF image has no frame, then resets the style and
		/// restores the inset border and color that configureChart set.
		/// </summary>
		private void menuOffice_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.None;
				c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Wmf);
				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.Inset;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				Cursor.Current = Cursors.Default;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same sequence as menuOffice_Click, but saving the image as a bitmap.
		/// </summary>
		private void menuBitmap_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.None;
				c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp);
				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.Inset;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				Cursor.Current = Cursors.Default;
			}
			catch(Exception error)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Like the clipboard button, the main part of the columns button just opens its drop-down
		/// of column items.
		/// </summary>
		private void tbColumns_ButtonClick(object sender, System.EventArgs e)
		{
			tbColumns.ShowDropDown();
		}
		
		/// <summary>
		/// Labels the toolbars from resources. Image-only buttons get empty text so only their
		/// tooltip names them, while Timeline, Data, Filter, Export and Apply show text.
		/// </summary>
		private void configureToolbar()
		{
			tbTimeline.Text = resx.GetString("RES_0234");
			tbTimeline.ToolTipText = resx.GetString("RES_0251");
			
			tbData.Text = resx.GetString("RES_0252");
			tbData.ToolTipText = resx.GetString("RES_0253");
			
			tbVertical.Text = "";
			tbVertical.ToolTipText = resx.GetString("RES_0121");
			
			tbHorizontal.Text = "";
			tbHorizontal.ToolTipText = resx.GetString("RES_0122");
			
			tb3D.Text = "";
			tb3D.ToolTipText = resx.GetString("RES_0123");
			
			tbProperties.Text = "";
			tbProperties.ToolTipText = resx.GetString("RES_0147");
			
			tbDecode.Text = "";
			tbDecode.ToolTipText = resx.GetString("RES_0148");
			
			tbCodes.Text = "";
			tbCodes.ToolTipText = resx.GetString("RES_0149");
			
			tbFilter.Text = resx.GetString("RES_0100");
			tbFilter.ToolTipText = resx.GetString("RES_0102");
			
			tbExport.Text = resx.GetString("RES_0105");
			tbExport.ToolTipText = resx.GetString("RES_0107");

			tbClipboard.Text = "";
			tbClipboard.ToolTipText = resx.GetString("RES_0125");
			
			tbPrint.Text = "";
			tbPrint.ToolTipText = resx.GetString("RES_0126");
			
			tbColumns.Text = "";
			tbColumns.ToolTipText = resx.GetString("RES_0108");
			
			lblFilter.Text = resx.GetString("RES_0075");
			tbApply.Text = resx.GetString("RES_0073");
			tbApply.ToolTipText = resx.GetString("RES_0074");
		}
		
		/// <summary>
		/// Labels the column menus and sets each item's check mark from the saved column
		/// visibility, so the menu matches what configureGrid applied. Setting Checked from code
		/// does not raise Click, so nothing is saved again here; columns without a saved row keep
		/// their unchecked default.
		/// </summary>
		private void configureMenu()
		{
			try
			{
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
				using (DataSet ds = settings.loadColumns("analyze"))
				{
					using(DataTableReader dtr = ds.CreateDataReader(ds.Tables["analyze"]))
					{
						if (dtr.HasRows)
						{
							while (dtr.Read())
							{
								string column = dtr.GetValue(0).ToString();
								// Saved names that match no case are ignored here, unlike in
								// configureGrid where they stop the method.
								switch(column)
								{
									case "extension":
										menuType.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "object_name":
										menuName.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "error":
										menuError.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "error_code":
										menuCode.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "error_desc":
										menuStatus.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "protocol":
										menuProtocol.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "size":
										menuSize.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "throughput":
										menuThroughput.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "duration_time":
										menuTotalDuration.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "server_time":
										menuServerDuration.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "network_time":
										menuNetworkDuration.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "total_frames":
										menuTotalFrames.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "request_frame":
										menuRequestFrame.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "response_frame":
										menuResponseFrame.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "request_start_time":
										menuRequestStarted.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "response_start_time":
										menuResponseStarted.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "response_end_time":
										menuResponseEnded.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "request_name":
										menuRequestName.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "request_ip":
										menuRequestIP.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "request_port":
										menuRequestPort.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "response_name":
										menuResponseName.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "response_ip":
										menuResponseIP.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "response_port":
										menuResponsePort.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "sequence":
										menuSequence.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
									case "acknowledgement":
										menuAcknowledgement.Checked = Convert.ToBoolean(dtr.GetValue(2));
										break;
								}
							}
						}
						dtr.Close();
					}
				}
				settings = null;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rebuilds the single Gantt series from the rows dv currently passes. Each bar runs from
		/// the row's request start to its response end, both in seconds after the first counted
		/// row's request start, labelled with the object name cut to 30 characters plus "...". With
		/// no rows it clears the value labels and shows a footer message instead.
		/// </summary>
		private void chartData()
		{
			if (dv.Count > 0)
			{
				c1Chart1.Footer.Visible = false;
				
				string[] speedLabels = new string[dv.Count];
				double[] speedValues = new double[dv.Count];
				double[] speedValues1 = new double[dv.Count];

				int counter = 0;
                // Replaced by the first counted row's start; since dv is ordered by request_frame,
                // a later row that started earlier gets a negative offset.
                DateTime dtmBase = DateTime.Now;
                foreach (DataRowView drv in dv)
				{
                    if (drv["request_start_time"] != null)
                    {
                        if (counter == 0)
                            dtmBase = Convert.ToDateTime(drv["request_start_time"]);

                        // request time
                        DateTime dtmRequest = Convert.ToDateTime(drv["request_start_time"]);
                        TimeSpan tspNow = dtmRequest.Subtract(dtmBase);
                        // Milliseconds divided by 1000: a request starting 1250 ms after the base
                        // is plotted at 1.25.
                        speedValues[counter] = tspNow.TotalMilliseconds / 1000;

                        // response time
                        DateTime dtmResponse = Convert.ToDateTime(drv["response_end_time"]);
                        TimeSpan tspResponse = dtmResponse.Subtract(dtmBase);
                        // The response end uses the same base, so a response ending 2000 ms after
                        // the base gives a bar from 1.25 to 2.0.
                        speedValues1[counter] = tspResponse.TotalMilliseconds / 1000;
					
                        // object name
                        if (drv["object_name"] != null)
                        {
                            if (drv["object_name"].ToString().Length > 30)
                            {
                                // Names longer than 30 characters keep their first 30 plus "...",
                                // which also limits the width AdjustMargin reserves.
                                speedLabels[counter] = drv["object_name"].ToString().Substring(0, 30) + "...";
                            }
                            else
                            {
                                speedLabels[counter] = drv["object_name"].ToString().Trim();
                            }
                        }
                    // The counter advances only for counted rows, so labels and values stay
                    // aligned at the same index.
                    counter += 1;
                    }
				}
			
				C1.Win.C1Chart.ChartDataSeriesCollection seriesList = c1Chart1.ChartGroups[0].ChartData.SeriesList;
				// Clearing first makes sure the chart shows only the current rows, not bars left
				// over from an earlier filter.
				seriesList.Clear();
			
				C1.Win.C1Chart.ChartDataSeries series = seriesList.AddNewSeries();
				series.AutoEnumerate = true;
				series.FillStyle.Color1 = Color.SlateBlue;
				series.X.CopyDataIn(speedLabels);
				series.Y.CopyDataIn(speedValues);
				series.Y1.CopyDataIn(speedValues1);
			}
			else
			{
				C1.Win.C1Chart.Axis axis = c1Chart1.ChartArea.AxisX;
				axis.ValueLabels.Clear();
				c1Chart1.Footer.Text = resx.GetString("RES_0228");
				c1Chart1.Footer.Visible = true;
			}
			
			// Runs in both branches, so the left margin follows the current labels, shrinking to 0
			// when they were cleared.
			AdjustMargin();
		}
    }
}
