/*
 * Shows an error report for one capture: a grid of captured objects and a bar chart that counts
 * errors by description. On Load the control builds a DataView over the shared dataset, either
 * every object or only those passing between the two addresses of one segment. It binds the view
 * to the grid, then runs configureGrid, configureChart, chartData, configureMenu and
 * configureToolbar in that order. The grid layout and the column menu both read the saved
 * "rpterrors" column settings, and each menu toggle writes one setting back through setColumn.
 * Toolbar buttons open a decode window or a lookup page for the selected row, export the grid, and
 * print or capture the chart.
 */
#region Using Directives

using System;
using System.Data;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;

#endregion;

namespace DrareDor
{
	/// <summary>
	/// User control that pairs the chart (upper split panel, with the toolbar) and the grid (lower
	/// panel); everything it shows comes from the dv view built in Load.
	/// </summary>
	public class uReportErrors : System.Windows.Forms.UserControl
	{
		#region Class Data

		/// <summary>
		/// Supplies every caption, tooltip and message text; the RES_ keys must exist in the
		/// project resources, or GetString returns null and captions come out blank.
		/// </summary>
		System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;
		/// <summary>
		/// Shared singleton whose ds dataset holds the tables this control reads, named by the
		/// capture name plus "_objects" or "_segments".
		/// </summary>
		Singleton sconn = Singleton.GetSingleton();

		/// <summary>
		/// The view behind the grid, the status count and the chart; Load replaces this empty
		/// placeholder, and the other methods read whichever view is current.
		/// </summary>
		DataView dv = new DataView();

		private System.Windows.Forms.ToolStripMenuItem menuResponseStarted;
		private System.Windows.Forms.ToolStripMenuItem menuResponseEnded;
		private System.Windows.Forms.ToolStripMenuItem menuRequestStarted;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem menuRequestIP;
		private System.Windows.Forms.ToolStripMenuItem menuRequestPort;
		private System.Windows.Forms.ToolStripSeparator menuSpace05;
		private System.Windows.Forms.ToolStripMenuItem menuRequest;
		private System.Windows.Forms.ToolStripMenuItem menuArrivalTime;
		private System.Windows.Forms.ToolStripMenuItem menuFrames;
		private System.Windows.Forms.ToolStripMenuItem menuTotalFrames;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem menuRequestFrame;
		private System.Windows.Forms.ToolStripMenuItem menuResponseFrame;
		private System.Windows.Forms.ToolStripMenuItem menuNetworkDuration;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator menuSpace03;
		private System.Windows.Forms.ToolStripSeparator menuSpace04;
		/// <summary>
		/// Icons for the extension column, indexed in step with the extensions array in
		/// configureGrid; image 0 also serves as the error flag icon.
		/// </summary>
		private System.Windows.Forms.ImageList iExtension;
		private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolbarMain;
        private System.Windows.Forms.ToolStripButton tbCodes;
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
		private System.Windows.Forms.ToolStripMenuItem menuResponse;
		private System.Windows.Forms.ToolStripMenuItem menuResponseIP;
		private System.Windows.Forms.ToolStripMenuItem menuResponsePort;
		private System.Windows.Forms.ToolStripSeparator menuSpace06;
		private System.Windows.Forms.ToolStripMenuItem menuSequence;
		private System.Windows.Forms.ToolStripMenuItem menuAcknowledgement;
		/// <summary>
		/// Right-aligned toolbar label that gData_AfterDataRefresh fills with the row count and the
		/// error count.
		/// </summary>
		private System.Windows.Forms.ToolStripLabel status;
		private System.Windows.Forms.Panel marginLeft;
		private System.Windows.Forms.Panel marginBottom;
		private System.Windows.Forms.Panel marginRight;

		/// <summary>
		/// Read-only grid with row selection, bound to dv; its column names are assigned by
		/// position in configureGrid.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid gData;
		/// <summary>
		/// Bar chart of error counts; each distinct error description becomes its own one-point
		/// series.
		/// </summary>
		private C1.Win.C1Chart.C1Chart c1Chart1;

		/// <summary>
		/// Prefix of the dataset table names, also used as the key in those lookups.
		/// </summary>
		private string sFilename;
		/// <summary>
		/// Segment to filter on, or null to show every object in the capture.
		/// </summary>
		private string sSegment;
		private System.Windows.Forms.ToolStripButton tbDecode;
		private System.Windows.Forms.ToolStripMenuItem menuThroughput;
		private System.Windows.Forms.ToolStripMenuItem menuResponseName;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem menuRequestName;
		/// <summary>
		/// Designer container that owns the image list and is released in Dispose.
		/// </summary>
		private IContainer components;

		#endregion;

		#region Class Constructor

		/// <summary>
		/// Only stores the capture and segment; no data is read until the Load event, so both
		/// values must be set before the control is shown.
		/// </summary>
		public uReportErrors(string filename, string segment)
		{
			sFilename = filename;
			sSegment = segment;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion;

		#region Class Events

		private void ucReportErrors_Load(object sender, System.EventArgs e)
		{
			// Wait cursor while the view is built; both the success path and the catch put it back
			// to the default.
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// Hiding the control and switching off grid redraw stops the grid from repainting
				// after each column and layout change. The later configure steps then make their
				// changes without showing them.
				this.Visible = false;
				gData.AutoResize = false;
				gData.Redraw = false;

				// A null segment means the whole capture: every current row of the objects table,
				// sorted by request frame.
				if (sSegment == null)
				{
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "", "request_frame", DataViewRowState.CurrentRows);
				}
				else
				{
					// Looks up the segment row, doubling single quotes so the name is a valid
					// RowFilter literal. For example, a segment named O'Neil becomes 'O''Neil' in
					// the filter.
					DataView dvSegments = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment.Replace("'", "''") + "'", "ip1", DataViewRowState.CurrentRows);

					string sIp1 = null;
					string sIp2 = null;

					// If several rows match, the last one in ip1 order wins. If none match, both
					// addresses stay null, concatenate as empty strings, and the filter below
					// compares against ''.
					foreach (DataRowView drv in dvSegments)
					{
						sIp1 = drv["ip1"].ToString();
						sIp2 = drv["ip2"].ToString();
					}

					// Keeps objects whose request and response addresses each equal either ip1 or
					// ip2, so traffic in both directions between the pair is shown. Rows stay
					// sorted by request frame.
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "(request_ip = '" + sIp1 + "' or request_ip = '" + sIp2 + "') and (response_ip = '" + sIp1 + "' or response_ip = '" + sIp2 + "')", "request_frame", DataViewRowState.CurrentRows);
					dvSegments = null;
					sIp1 = null;
					sIp2 = null;
				}

				// Binding must happen before configureGrid, which renames and formats columns by
				// position and would find none on an unbound grid. Binding also raises
				// AfterDataRefresh, which fills the status label.
				gData.DataSource = dv;

				// Order matters: configureChart adds and styles a default series before chartData
				// clears the series list and fills it from dv.
				configureGrid();
				configureChart();
				chartData();
				configureMenu();
				configureToolbar();
				
				// Redraw and visibility come back only on this success path. An exception raised
				// directly here jumps to the catch first, while each configure method reports its
				// own errors and lets Load carry on.
				gData.Redraw = true;
				Cursor.Current = Cursors.Default;
				this.Visible = true;
			}
			catch (System.Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs whenever the grid's data source reports a change. It walks every row of dv and
		/// counts those whose error value is above zero, then formats RES_0186 with {0} as the
		/// total and {1} as the error count. For example, 120 rows with 7 flagged give the
		/// arguments 120 and 7.
		/// </summary>
		private void gData_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				int iErrors = 0;

				foreach (DataRowView drv in dv)
				{
					// Convert.ToInt32 throws on a value it cannot convert, such as DBNull, and the
					// catch then shows the message and leaves the status text unchanged.
					if (Convert.ToInt32(drv["error"]) > 0)
					{
						iErrors += 1;
					}
				}

				status.Text = String.Format(resx.GetString("RES_0186"), dv.Count, iErrors);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the decode view for the selected row in a modal frame window; this does the same
		/// as tbDecode_Click.
		/// </summary>
		private void gData_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Rows.Count includes the grid's fixed header row, so more than 1 means at least
				// one data row exists.
				if (gData.Rows.Count > 1)
				{
					// Reads the row's filename, acknowledgement and request frame by column name,
					// so configureGrid must have named the columns. Convert.ToUInt32 throws for a
					// negative or oversized acknowledgement, which ends up in the catch.
					uDecode o = new uDecode(gData.GetData(gData.Row, "filename").ToString(), null, true, Convert.ToUInt32(gData.GetData(gData.Row, "acknowledgement")), Convert.ToInt32(gData.GetData(gData.Row, "request_frame")));

					using fFrames frm = new fFrames();
					// RES_0178 is formatted with the selected object's name to title the window.
					frm.Text = string.Format(resx.GetString("RES_0178"), gData.GetData(gData.Row, "object_name"));
					frm.Controls.Add(o);
					o.Dock = DockStyle.Fill;
					// ShowDialog blocks until the window closes, and the using declaration then
					// disposes the frame along with the decode control added to it.
					frm.ShowDialog(this);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// tb3D has CheckOnClick set, so Checked already holds the new state when Click fires and
		/// is copied straight to the chart group.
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

		private void tbProperties_Click(object sender, System.EventArgs e)
		{
			// Opens the chart component's own property editor; changes made there apply to the
			// live chart and are not saved.
			c1Chart1.ShowProperties();
		}

		/// <summary>
		/// Same behaviour as gData_DoubleClick, for users who select a row and press the toolbar
		/// button.
		/// </summary>
		private void tbDecode_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gData.Rows.Count > 1)
				{
					uDecode o = new uDecode(gData.GetData(gData.Row, "filename").ToString(), null, true, Convert.ToUInt32(gData.GetData(gData.Row, "acknowledgement")), Convert.ToInt32(gData.GetData(gData.Row, "request_frame")));

					using fFrames frm = new fFrames();
					frm.Text = string.Format(resx.GetString("RES_0178"), gData.GetData(gData.Row, "object_name"));
					frm.Controls.Add(o);
					o.Dock = DockStyle.Fill;
					frm.ShowDialog(this);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tbCodes_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gData.Rows.Count > 1)
				{
					// The query string is the protocol's display text followed at once by the
					// error code, with no separator. For example, protocol HTTP and code 404 give
					// the query HTTP404.
					uWeb o = new uWeb("http://www.support-portal.example/nssupport/default.aspx?" + gData.GetDataDisplay(gData.Row, "protocol") + gData.GetDataDisplay(gData.Row, "error_code"));

					using fFrames frm = new fFrames();
					// RES_0150 takes the protocol as {0} and the error code as {1} for the window
					// title.
					frm.Text = string.Format(resx.GetString("RES_0150"), gData.GetDataDisplay(gData.Row, "protocol"), gData.GetDataDisplay(gData.Row, "error_code"));
					frm.Controls.Add(o);
					o.Dock = DockStyle.Fill;
					// Fixed size for the page window, because the frame's default size is not used
					// here.
					frm.Width = 810;
					frm.Height = 500;
					frm.ShowDialog(this);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tbPrint_Click(object sender, System.EventArgs e)
		{
			c1Chart1.PrintChart();
		}

		private void tbClipboard_Click(object sender, System.EventArgs e)
		{
			// Clicking the main face of the split button opens its drop-down too, so the whole
			// button acts as a menu of capture formats.
			tbClipboard.ShowDropDown();
		}

		private void tbColumns_Click(object sender, System.EventArgs e)
		{
			// Same as the clipboard button: a click anywhere opens the column checklist.
			tbColumns.ShowDropDown();
		}

		private void tbExport_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// The wait cursor is set again after each point that can pump messages, because
				// showing a dialog can reset the cursor.
				Cursor.Current = Cursors.WaitCursor;
				using SaveFileDialog dlg = new SaveFileDialog();
				dlg.Title = resx.GetString("RES_0107");
				// FilterIndex is 1-based, so index 1 preselects the Excel entry; the save itself
				// follows the extension, as noted below.
				dlg.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
				dlg.FilterIndex = 1;

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;	
	
					// Lets the area under the closed dialog repaint before the save blocks the UI
					// thread.
					System.Windows.Forms.Application.DoEvents();

					Cursor.Current = Cursors.WaitCursor;

					// The format follows the extension of the chosen name, not the filter index,
					// compared case-insensitively. Any other extension saves nothing and says so.
					switch (Path.GetExtension(dlg.FileName).ToUpper())
					{
						case ".XLS":
							// IncludeFixedCells writes the header row of captions along with the
							// data.
							gData.SaveGrid(dlg.FileName, FileFormatEnum.Excel, FileFlags.IncludeFixedCells);
							break;
						case ".CSV":
							gData.SaveGrid(dlg.FileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells);
							break;
						case ".TXT":
							gData.SaveGrid(dlg.FileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
							break;
						default:
							MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Returns without the success message; the cursor stays as it is,
							// since no default cursor is set on this path.
							return;
					}

					Cursor.Current = Cursors.Default;
					// RES_0179 takes the saved file path as {0} and is shown only after SaveGrid
					// returns without throwing.
					MessageBox.Show(String.Format(resx.GetString("RES_0179"), dlg.FileName), resx.GetString("RES_0180"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (System.Exception ex)
			{
				Cursor.Current = Cursors.Default;
				// This catch prefixes the application's product name to the caption, which the
				// other handlers do not.
				MessageBox.Show(ex.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Captures the chart as a Windows metafile. The border is removed during capture, then
		/// reset and set back to the plain ControlDark border that configureChart applies; if
		/// SaveImage throws, the border stays off.
		/// </summary>
		private void menuOffice_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.NoBorder;
				c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Wmf);
				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.Plain;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);

				Cursor.Current = Cursors.Default;	
			}
			catch (System.Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same sequence as menuOffice_Click but captures in bitmap format.
		/// </summary>
		private void menuBitmap_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.NoBorder;
				c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp);
				c1Chart1.Style.ResetBorder();
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.Plain;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);

				Cursor.Current = Cursors.Default;	
			}
			catch (System.Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion;

		#region Class Methods

		/// <summary>
		/// Names, captions, sizes and aligns the 26 bound columns, applies the saved order and
		/// visibility, and attaches the icon maps. Any exception stops the remaining steps and
		/// shows a message.
		/// </summary>
		private void configureGrid()
		{
			try
			{
				// Columns are named by position, so the objects table must list its fields in
				// exactly this order. A table with fewer than 26 columns throws here, before any
				// caption is set.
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

				gData.Cols["filename"].Width = 100;
				gData.Cols["extension"].Width = 40;
				gData.Cols["object_name"].Width = 250;
				gData.Cols["error"].Width = 40;
				gData.Cols["error_code"].Width = 50;
				gData.Cols["error_desc"].Width = 150;
				gData.Cols["protocol"].Width = 60;
				gData.Cols["size"].Width = 60;
				// Letters that are not format codes are copied literally, so 1234.5 shows as
				// "1,234.50 kb"; the ms formats round to whole numbers.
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
				// hh is the 12-hour clock with tt for AM/PM, and fff shows milliseconds.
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

				gData.Cols["filename"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["extension"].TextAlign = TextAlignEnum.CenterCenter;
				gData.Cols["object_name"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["error"].TextAlign = TextAlignEnum.CenterCenter;
				gData.Cols["error_code"].TextAlign = TextAlignEnum.CenterCenter;
				gData.Cols["error_desc"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["protocol"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["size"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["throughput"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["duration_time"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["server_time"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["network_time"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["total_frames"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["request_frame"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["response_frame"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["request_start_time"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["response_start_time"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["response_end_time"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["request_name"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["request_ip"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["request_port"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["response_name"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["response_ip"].TextAlign = TextAlignEnum.LeftCenter;
				gData.Cols["response_port"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["sequence"].TextAlign = TextAlignEnum.RightCenter;
				gData.Cols["acknowledgement"].TextAlign = TextAlignEnum.RightCenter;

				// Each saved row holds a column name in field 0, a target position in field 1 and
				// a visibility flag in field 2.
				cSettings settings = new cSettings(); 
				using (DataSet ds = settings.loadColumns("rpterrors"))
				{
					System.Data.DataTableReader rd = ds.CreateDataReader(ds.Tables["rpterrors"]);

					if (rd.HasRows == true)
					{
						while (rd.Read() == true)
						{
							// Moves happen in stored order, and each Move shifts the columns
							// between the old and new position, so the final layout depends on
							// that order. An unknown column name throws and skips the rest of this
							// method.
							gData.Cols[rd.GetValue(0).ToString()].Move(Convert.ToInt16(rd.GetValue(1)));
							gData.Cols[rd.GetValue(0).ToString()].Visible = Convert.ToBoolean(rd.GetValue(2));
						}
					}

					rd.Close();
				}
				settings = null;

				// Cells of the error column whose value equals the boxed integer 1 show image 0 in
				// place of text; any other value shows no image.
				System.Collections.Hashtable imageMap = new System.Collections.Hashtable();
				imageMap.Add(1, iExtension.Images[0]);
				gData.Cols["error"].ImageMap = imageMap;
				gData.Cols["error"].ImageAndText = false;
				gData.Cols["error"].ImageAlign = ImageAlignEnum.CenterCenter;

				// Keys for the extension icons: entry i maps to image i, so this order must match
				// the image list. The loop below runs to the image count, so the array needs at
				// least that many entries.
				string[] extensions = {"error", 
										  "text/html", 
										  "text/css", 
										  "text/xml", 
										  "image/jpeg", 
										  "image/gif", 
										  "application/x-javascript", 
										  "sql", 
										  "application/x-shockwave-flash", 
										  "image/x-icon", 
										  "application/x-pointplus", 
										  "text/plain", 
										  "image/png", 
										  "unknown", 
										  "application/x-msdownload", 
										  "audio/x-wav", 
										  "text/x-component",
										  "pop3"};

				System.Collections.Hashtable extImageMap = new System.Collections.Hashtable();
				for (int i=0; i < iExtension.Images.Count; i++)
				{
					extImageMap.Add(extensions[i], iExtension.Images[i]);
				}

				// A cell whose extension text matches a key shows that icon alone, centred; values
				// with no key show nothing.
				gData.Cols["extension"].ImageMap = extImageMap;
				gData.Cols["extension"].ImageAndText = false;
				gData.Cols["extension"].ImageAlign = ImageAlignEnum.CenterCenter;
			
				// Fits row heights to content once all formats and images are applied.
				gData.AutoSizeRows();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Counts error rows by "protocol code description" and adds one series per distinct
		/// description, each holding a single bar whose value is the count.
		/// </summary>
		private void chartData()
		{
			try
			{
				ChartGroup grp = c1Chart1.ChartGroups.Group0;
				ChartDataSeriesCollection seriesList = grp.ChartData.SeriesList;
				// Clears whatever series configureChart left, so only the counted categories
				// remain.
				seriesList.Clear();

				// Sized to the row count, the most distinct descriptions possible, so the search
				// below always finds a free slot.
				string[] categories = new string[dv.Count];
				double[] values = new double[dv.Count];

				foreach (DataRowView drv in dv)
				{
					if (Convert.ToInt32(drv["error"]) > 0)
					{
						string sErrorDescription = drv["protocol"].ToString() + " " + drv["error_code"].ToString() + " " + drv["error_desc"].ToString();

						// Slots fill in order, so the first null ends the search. For example, the
						// descriptions A, B, A leave categories [A, B] and values [2, 1].
						for (int i=0; i < dv.Count; i++)
						{
							if (categories[i] == sErrorDescription)
							{
								values[i] = values[i] + 1;
								break;
							}
							else if ((categories[i] == null))
							{
								categories[i] = sErrorDescription;
								values[i] = 1;
								break;
							}
						}
					}
				}

				for (int i=0; i < dv.Count; i++)
				{
					if (categories[i] != null)
					{
						C1.Win.C1Chart.ChartDataSeries dataSeries = seriesList.AddNewSeries();
						// Each series carries one Y value and no explicit X data; the legend label
						// is what names the category.
						dataSeries.Y.CopyDataIn(new double[]{values[i]});
						// RES_0182 receives the count as {0} and the description as {1}.
						dataSeries.Label = string.Format(resx.GetString("RES_0182"), values[i].ToString(), categories[i]);
					}
				}

				// With no error rows, the plot box is turned off and the header shows RES_0181 in
				// place of the title from configureChart.
				if (seriesList.Count <= 0)
				{
					c1Chart1.ChartArea.PlotArea.Boxed = false;
					c1Chart1.Header.Text = resx.GetString("RES_0181");
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets the chart's fixed look: zero margins, a bar chart, a bold header one point larger,
		/// axis titles, 3D view angles, and a legend above the plot.
		/// </summary>
		private void configureChart()
		{
			try
			{
				c1Chart1.ChartArea.Margins.Left = 0;
				c1Chart1.ChartArea.Margins.Right = 0;
				c1Chart1.ChartArea.Margins.Top = 0;
				c1Chart1.ChartArea.Margins.Bottom = 0;

				c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
				// Adds one series so the ChartData[0] styling on the next lines has a target;
				// chartData clears the list afterwards.
				c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
				c1Chart1.ChartGroups[0].ChartType = Chart2DTypeEnum.Bar;
				c1Chart1.ChartGroups[0].ChartData[0].SymbolStyle.Shape = SymbolShapeEnum.None;
				c1Chart1.ChartGroups[0].ChartData[0].LineStyle.Color = Color.SlateBlue;

				// The new size derives from the current header font, so each call grows it by one
				// more point; Load calls this once.
				Font fnt = new Font(c1Chart1.Header.Style.Font.FontFamily.Name, c1Chart1.Header.Style.Font.SizeInPoints + 1, System.Drawing.FontStyle.Bold);
				c1Chart1.Header.Style.Font = fnt;
				c1Chart1.Header.Text = resx.GetString("RES_0183");
				c1Chart1.Header.ResetSizeDefault();
				c1Chart1.Header.Visible = true;
				
				c1Chart1.ChartArea.AxisX.Text = resx.GetString("RES_0184");
				c1Chart1.ChartArea.AxisX.Thickness = 1;
				c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0185");
				c1Chart1.ChartArea.AxisY.Thickness = 1;
				// These angles and depth take effect only while Use3D is on, which tb3D_Click
				// toggles.
				c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
				c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
				c1Chart1.ChartGroups[0].Use3D = false;
				c1Chart1.ChartArea.PlotArea.BackColor = Color.White;
				c1Chart1.Style.Border.BorderStyle = BorderStyleEnum.Plain;
				c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
				c1Chart1.BackColor = Color.White;
				// The legend sits on top and lists the series labels, which is where each error
				// category is named.
				c1Chart1.Legend.Compass = CompassEnum.North;
				c1Chart1.Legend.Visible = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets the column menu texts, then checks each item from the saved visibility flag. It
		/// leaves the wait cursor on; Load resets it afterwards.
		/// </summary>
		private void configureMenu()
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				menuType.Text = resx.GetString("RES_0154");
				menuName.Text = resx.GetString("RES_0145");
				// Group headers such as Errors, Duration, Frames, Request and Response only get
				// text, because they open submenus and map to no column.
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
				using (DataSet ds = settings.loadColumns("rpterrors"))
				{
					System.Data.DataTableReader rd = ds.CreateDataReader(ds.Tables["rpterrors"]);

					if (rd.HasRows == true)
					{
						while (rd.Read() == true)
						{
							string s = rd.GetValue(0).ToString();

							// Maps saved column names to menu items, including duration_time to
							// menuTotalDuration and error_desc to menuStatus. Names without an
							// item fall to default and are ignored.
							switch (s)
							{ 
								case "extension":
									menuType.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "object_name":
									menuName.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "error":
                                    menuError.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "error_code":
                                    menuCode.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "error_desc":
                                    menuStatus.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "protocol":
                                    menuProtocol.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "size":
                                    menuSize.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "throughput":
                                    menuThroughput.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "duration_time":
                                    menuTotalDuration.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "server_time":
                                    menuServerDuration.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "network_time":
                                    menuNetworkDuration.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "total_frames":
                                    menuTotalFrames.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "request_frame":
                                    menuRequestFrame.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "response_frame":
                                    menuResponseFrame.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "request_start_time":
                                    menuRequestStarted.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "response_start_time":
                                    menuResponseStarted.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "response_end_time":
                                    menuResponseEnded.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "request_name":
                                    menuRequestName.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "request_ip":
                                    menuRequestIP.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "request_port":
                                    menuRequestPort.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "response_name":
                                    menuResponseName.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "response_ip":
                                    menuResponseIP.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "response_port":
                                    menuResponsePort.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "sequence":
                                    menuSequence.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
								case "acknowledgement":
                                    menuAcknowledgement.Checked = Convert.ToBoolean(rd.GetValue(2));
									break;
                                default:
                                    break;
							}
						}
					}

					rd.Close();
				}
				settings = null;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

		/// <summary>
		/// Buttons that show only an icon get empty text and a tooltip; tbExport alone keeps a
		/// visible label.
		/// </summary>
		private void configureToolbar()
		{
			tb3D.Text = "";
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
		}

		/// <summary>
		/// Each of these handlers passes the item's Checked value, already toggled by CheckOnClick,
		/// to setColumn with the column it controls.
		/// </summary>
		private void menuType_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "extension", menuType.Checked);
		}

		private void menuName_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "object_name", menuName.Checked);
		}

		private void menuError_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "error", menuError.Checked);
		}

		private void menuCode_Click(object sender, System.EventArgs e)
		{
            setColumn("rpterrors", "error_code", menuCode.Checked);
		}

		private void menuStatus_Click(object sender, System.EventArgs e)
		{
            setColumn("rpterrors", "error_desc", menuStatus.Checked);
		}

		private void menuProtocol_Click(object sender, System.EventArgs e)
		{
            setColumn("rpterrors", "protocol", menuProtocol.Checked);
		}

		private void menuSize_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "size", menuSize.Checked);
		}

		private void menuThroughput_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "throughput", menuThroughput.Checked);
		}
		private void menuTotalDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "duration_time", menuTotalDuration.Checked);
		}

		private void menuServerDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "server_time", menuServerDuration.Checked);
		}

		private void menuNetworkDuration_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "network_time", menuNetworkDuration.Checked);
		}

		private void menuTotalFrames_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "total_frames", menuTotalFrames.Checked);
		}

		private void menuRequestFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "request_frame", menuRequestFrame.Checked);
		}

		private void menuResponseFrame_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "response_frame", menuResponseFrame.Checked);
		}

		private void menuRequestStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "request_start_time", menuRequestStarted.Checked);
		}

		private void menuResponseStarted_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "response_start_time", menuResponseStarted.Checked);
		}

		private void menuResponseEnded_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "response_end_time", menuResponseEnded.Checked);
		}

		private void menuRequestName_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "request_name", menuRequestName.Checked);
		}

		private void menuRequestIP_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "request_ip", menuRequestIP.Checked);
		}

		private void menuRequestPort_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "request_port", menuRequestPort.Checked);
		}

		private void menuResponseName_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "response_name", menuResponseName.Checked);
		}

		private void menuResponseIP_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "response_ip", menuResponseIP.Checked);
		}

		private void menuResponsePort_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "response_port", menuResponsePort.Checked);
		}

		private void menuSequence_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "sequence", menuSequence.Checked);
		}

		private void menuAcknowledgement_Click(object sender, System.EventArgs e)
		{
			setColumn("rpterrors", "acknowledgement", menuAcknowledgement.Checked);
		}

		/// <summary>
		/// Saves the preference first, then shows or hides the grid column. If saving throws, the
		/// column keeps its visibility while the menu check has already flipped.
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
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds only designer-created items here, such as the image list, and is
			// null if InitializeComponent never ran.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportErrors));
			this.menuResponseStarted = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponseEnded = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRequestStarted = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRequestIP = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRequestPort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSpace05 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRequestName = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuArrivalTime = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFrames = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTotalFrames = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRequestFrame = new System.Windows.Forms.ToolStripMenuItem();
			this.menuResponseFrame = new System.Windows.Forms.ToolStripMenuItem();
			this.menuNetworkDuration = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSpace03 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSpace04 = new System.Windows.Forms.ToolStripSeparator();
			this.iExtension = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
			this.toolbarMain = new System.Windows.Forms.ToolStrip();
			this.tb3D = new System.Windows.Forms.ToolStripButton();
			this.tbProperties = new System.Windows.Forms.ToolStripButton();
			this.tbChartSpace01 = new System.Windows.Forms.ToolStripSeparator();
			this.tbDecode = new System.Windows.Forms.ToolStripButton();
			this.tbCodes = new System.Windows.Forms.ToolStripButton();
			this.tbChartSpace02 = new System.Windows.Forms.ToolStripSeparator();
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
			this.marginLeft = new System.Windows.Forms.Panel();
			this.marginBottom = new System.Windows.Forms.Panel();
			this.marginRight = new System.Windows.Forms.Panel();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
			this.toolbarMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
			this.SuspendLayout();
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
            this.toolStripMenuItem9,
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
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(175, 6);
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
			this.splitContainer1.Size = new System.Drawing.Size(572, 383);
			this.splitContainer1.SplitterDistance = 272;
			this.splitContainer1.TabIndex = 39;
			// 
			// c1Chart1
			// 
			this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1Chart1.Location = new System.Drawing.Point(0, 25);
			this.c1Chart1.Name = "c1Chart1";
			this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
			this.c1Chart1.Size = new System.Drawing.Size(572, 247);
			this.c1Chart1.TabIndex = 47;
			// 
			// toolbarMain
			// 
			this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tb3D,
            this.tbProperties,
            this.tbChartSpace01,
            this.tbDecode,
            this.tbCodes,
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
			this.toolbarMain.Size = new System.Drawing.Size(572, 25);
			this.toolbarMain.TabIndex = 0;
			this.toolbarMain.TabStop = true;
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
			// tbChartSpace01
			// 
			this.tbChartSpace01.Name = "tbChartSpace01";
			this.tbChartSpace01.Size = new System.Drawing.Size(6, 25);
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
			this.tbExport.Size = new System.Drawing.Size(59, 22);
			this.tbExport.Text = "Export";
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
			this.menuResponse.CheckOnClick = true;
			this.menuResponse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuResponseName,
            this.toolStripMenuItem8,
            this.menuResponseIP,
            this.menuResponsePort});
			this.menuResponse.Name = "menuResponse";
			this.menuResponse.Size = new System.Drawing.Size(198, 22);
			this.menuResponse.Text = "menuResponse";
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
			this.status.Size = new System.Drawing.Size(38, 22);
			this.status.Text = "Status";
			// 
			// gData
			// 
			this.gData.AllowEditing = false;
			this.gData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.gData.ColumnInfo = "24,0,0,0,0,85,Columns:";
			this.gData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gData.ExtendLastCol = true;
			this.gData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.gData.Location = new System.Drawing.Point(0, 0);
			this.gData.Name = "gData";
			this.gData.Rows.DefaultSize = 17;
			this.gData.Rows.MinSize = 18;
			this.gData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.gData.Size = new System.Drawing.Size(572, 107);
			this.gData.TabIndex = 40;
			this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
			this.gData.DoubleClick += new System.EventHandler(this.gData_DoubleClick);
			// 
			// marginLeft
			// 
			this.marginLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.marginLeft.Location = new System.Drawing.Point(0, 0);
			this.marginLeft.Name = "marginLeft";
			this.marginLeft.Size = new System.Drawing.Size(2, 383);
			this.marginLeft.TabIndex = 37;
			// 
			// marginBottom
			// 
			this.marginBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.marginBottom.Location = new System.Drawing.Point(0, 383);
			this.marginBottom.Name = "marginBottom";
			this.marginBottom.Size = new System.Drawing.Size(574, 2);
			this.marginBottom.TabIndex = 36;
			// 
			// marginRight
			// 
			this.marginRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.marginRight.Location = new System.Drawing.Point(574, 0);
			this.marginRight.Name = "marginRight";
			this.marginRight.Size = new System.Drawing.Size(2, 385);
			this.marginRight.TabIndex = 38;
			// 
			// uReportErrors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.marginLeft);
			this.Controls.Add(this.marginBottom);
			this.Controls.Add(this.marginRight);
			this.Name = "uReportErrors";
			this.Size = new System.Drawing.Size(576, 385);
			this.Load += new System.EventHandler(this.ucReportErrors_Load);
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
	}
}
