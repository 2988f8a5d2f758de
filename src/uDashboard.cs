/*
 * Builds a dashboard of three read-only grids: an error summary, a segment list and the slowest
 * objects. The data comes from the "_segments" and "_objects" tables that the shared singleton's
 * DataSet holds for one file name. If a segment name is given, that segment's row supplies two IP
 * addresses, and the error and object views keep only traffic between them. Loading the control
 * fills the grids in the order errors, segments, objects. Double-clicking an object row opens a
 * modal decode window for that row's frames.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Resources;

namespace DrareDor
{
	public class uDashboard : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Prefix for the table names read from sconn.ds; for example "trace1" selects the tables
		/// "trace1_segments" and "trace1_objects".
		/// </summary>
		private string sFilename;
		/// <summary>
		/// Null means every segment is shown; otherwise it is matched against the segment column to
		/// pick one row and the ip1/ip2 pair that narrows the other grids.
		/// </summary>
		private string sSegment;
		private ResourceManager resx = Properties.Resources.ResourceManager;
		/// <summary>
		/// Shared instance whose ds DataSet supplies every table the plot methods read; this
		/// control only reads from it.
		/// </summary>
		private Singleton sconn = Singleton.GetSingleton();
		/// <summary>
		/// Reassigned by plotErrors and then by plotObjects; the plotObjects view ends up bound to
		/// gObjects, so later RowFilter changes on it show in that grid.
		/// </summary>
		private DataView dv = new DataView();
		private DataView dvErrors = new DataView();
		/// <summary>
		/// Bound to gSegments by plotSegments and replaced each time that method runs.
		/// </summary>
		private DataView dvSegments = new DataView();
        private System.ComponentModel.IContainer components;
		private C1.Win.C1Sizer.C1Sizer c1Sizer1;
		private C1.Win.C1FlexGrid.C1FlexGrid gObjects;
		private C1.Win.C1FlexGrid.C1FlexGrid gSegments;
		private C1.Win.C1FlexGrid.C1FlexGrid gErrors;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabel4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList iExtension;

		/// <summary>
		/// Only stores the arguments; no table is read until the Load event that
		/// InitializeComponent wires, so both fields are set before any plot method runs.
		/// </summary>
		public uDashboard(string filename, string segment)
		{
			sFilename = filename;
			sSegment = segment;
			InitializeComponent();
		}

		private void uDashboard_Load(object sender, System.EventArgs e)
		{
			try
			{			
				// The wait cursor is reset on both the normal and the exception path, so a failed
				// load does not leave it showing.
				Cursor.Current = Cursors.WaitCursor;

				// plotErrors and plotObjects catch their own exceptions, so only a failure in
				// plotSegments reaches the catch below, and such a failure also skips plotObjects.
				plotErrors();			
				plotSegments();
				plotObjects();
				Cursor.Current = Cursors.Default;
			}	
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				// The message box caption is the resource string RES_0005, the same caption every
				// handler in this class uses.
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"), MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void plotSegments()
		{
			// With no segment, all rows are sorted by ip1 then ip2; with a segment, the filter
			// "segment = '<name>'" normally leaves the single row that plotErrors and plotObjects
			// also look up.
			if (sSegment == null)
				dvSegments = new DataView(sconn.ds.Tables[sFilename + "_segments"], "", "ip1, ip2", DataViewRowState.CurrentRows);
			else
				dvSegments = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment + "'", "ip1", DataViewRowState.CurrentRows);

			// Columns are renamed by position after binding, so the table's column order must
			// match these fifteen names; every caption, width and alignment below finds its column
			// through them.
			gSegments.DataSource = dvSegments;
			gSegments.Cols[0].Name = "filename";
			gSegments.Cols[1].Name = "segment";
			gSegments.Cols[2].Name = "protocol";
			gSegments.Cols[3].Name = "errors";
			gSegments.Cols[4].Name = "roundtrips";
			gSegments.Cols[5].Name = "duration";
			gSegments.Cols[6].Name = "size";
			gSegments.Cols[7].Name = "throughput";
			gSegments.Cols[8].Name = "start_time";
			gSegments.Cols[9].Name = "end_time";
			gSegments.Cols[10].Name = "frames";
			gSegments.Cols[11].Name = "host1";
			gSegments.Cols[12].Name = "ip1";
			gSegments.Cols[13].Name = "host2";
			gSegments.Cols[14].Name = "ip2";

			// Captions come from the resource table, and host and IP columns reuse the keys that
			// plotObjects uses for its request and response name and IP columns.
			gSegments.Cols["filename"].Caption = resx.GetString("RES_0143");
			gSegments.Cols["segment"].Caption = resx.GetString("RES_0233");
			gSegments.Cols["host1"].Caption = resx.GetString("RES_0165");
			gSegments.Cols["ip1"].Caption = resx.GetString("RES_0166");
			gSegments.Cols["host2"].Caption = resx.GetString("RES_0168");
			gSegments.Cols["ip2"].Caption = resx.GetString("RES_0169");
			gSegments.Cols["frames"].Caption = resx.GetString("RES_0177");
			gSegments.Cols["size"].Caption = resx.GetString("RES_0209");
			gSegments.Cols["start_time"].Caption = resx.GetString("RES_0127");
			gSegments.Cols["end_time"].Caption = resx.GetString("RES_0128");
			gSegments.Cols["duration"].Caption = resx.GetString("RES_0156");
			gSegments.Cols["throughput"].Caption = resx.GetString("RES_0155");
			gSegments.Cols["roundtrips"].Caption = resx.GetString("RES_0255");
			gSegments.Cols["errors"].Caption = resx.GetString("RES_0176");
			gSegments.Cols["protocol"].Caption = resx.GetString("RES_0103");

			gSegments.Cols["filename"].Width = 100;
			gSegments.Cols["segment"].Width = 160;
			gSegments.Cols["host1"].Width = 100;
			gSegments.Cols["ip1"].Width = 100;
			gSegments.Cols["host2"].Width = 100;
			gSegments.Cols["ip2"].Width = 100;
			gSegments.Cols["frames"].Width = 60;
			gSegments.Cols["size"].Width = 70;
			// The format adds unit text to the stored number without converting it; for example
			// 12.5 is shown as "12.50 kb".
			gSegments.Cols["size"].Format = "#,##0.00 kb";
			gSegments.Cols["start_time"].Width = 100;
			gSegments.Cols["start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
			gSegments.Cols["end_time"].Width = 100;
			gSegments.Cols["end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
			gSegments.Cols["duration"].Width = 70;
			gSegments.Cols["duration"].Format = "#,##0.0 sec";
			gSegments.Cols["throughput"].Width = 70;
			gSegments.Cols["throughput"].Format = "#,##0.0 kbs";
			gSegments.Cols["roundtrips"].Width = 70;
			gSegments.Cols["errors"].Width = 50;

			gSegments.Cols["filename"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			gSegments.Cols["segment"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			gSegments.Cols["protocol"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			gSegments.Cols["errors"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
			gSegments.Cols["roundtrips"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
			gSegments.Cols["duration"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
			gSegments.Cols["size"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
			gSegments.Cols["throughput"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
			gSegments.Cols["frames"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
			gSegments.Cols["host1"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			gSegments.Cols["ip1"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			gSegments.Cols["host2"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			gSegments.Cols["ip2"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

			// Hidden columns stay bound and keep their data; they are only removed from view.
			gSegments.Cols["filename"].Visible = false;
			gSegments.Cols["start_time"].Visible = false;
			gSegments.Cols["end_time"].Visible = false;
		}

		private void plotErrors()
		{
			try
			{
				// With no segment, every object row counts toward the error summary, in
				// request_frame order.
				if (sSegment == null)
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "", "request_frame", DataViewRowState.CurrentRows);	
				else
				{
					// If the filter yields several rows, the last one wins because the loop
					// overwrites ip1 and ip2. If it yields none, both stay null, and the
					// concatenation below turns them into empty strings.
					DataView dvs = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment + "'", "ip1", DataViewRowState.CurrentRows);
					string ip1 = null;
					string ip2 = null;
					foreach (DataRowView drv in dvs)
					{
						ip1 = drv["ip1"].ToString();
						ip2 = drv["ip2"].ToString();
					}
					// A row passes when both its request and response IPs are either of the two
					// addresses, in either direction. This is broader than the direction-pair
					// filter in plotObjects.
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "(request_ip = '" + ip1 + "' or request_ip = '" + ip2 + "') and (response_ip = '" + ip1 + "' or response_ip = '" + ip2 + "')", "request_frame", DataViewRowState.CurrentRows);	
					dvs = null;
					ip1 = null;
					ip2 = null;
				}

				// Parallel arrays sized to the row count, which is an upper bound on the number of
				// distinct errors. Slot c holds one distinct error: its text key, count, protocol,
				// code and description.
				double[] items = new double[dv.Count];
				string[] sProtocol = new string[dv.Count];
				string[] errDetail = new string[dv.Count];
				string[] sErrorCode = new string[dv.Count];
				string[] sErrorDesc = new string[dv.Count];

				foreach (DataRowView drv in dv)
				{
					// Only rows whose error value is above zero are grouped; all other rows leave
					// the arrays untouched.
					if (Convert.ToInt32(drv["error"]) > 0)
					{
						// The grouping key joins protocol, code and description with spaces, so
						// two rows merge only when all three match as text.
						string fullError = drv["protocol"].ToString() + " " + drv["error_code"].ToString() + " " + drv["error_desc"].ToString();
						// A linear scan either finds the slot holding this key and counts it, or
						// claims the first empty slot. For example, with keys A, A, B in that
						// order, slot 0 ends as A with count 2 and slot 1 as B with count 1.
						for(int c=0; c < dv.Count; c++)
						{
							if (errDetail[c] == fullError)
							{
								items[c] += 1;
								break;
							}
							else
							{	
								if (errDetail[c] == null)
								{
									errDetail[c] = fullError;
									items[c] = 1;
									sProtocol[c] = drv["protocol"].ToString();
									sErrorCode[c] = drv["error_code"].ToString();
									sErrorDesc[c] = drv["error_desc"].ToString();
									break;
								}
							}
						}
					}

				}

				// Resets the grid to a header row and four columns, so data from an earlier call
				// does not linger.
				gErrors.Rows.Count = 1;
				gErrors.Cols.Count = 4;
				gErrors.Cols[0].Name = "protocol";
				gErrors.Cols[1].Name = "errors";
				gErrors.Cols[2].Name = "code";
				gErrors.Cols[3].Name = "status";
				// Unlike the other grids, these header texts are literal strings rather than
				// resource strings.
				gErrors.SetData(0, 0, "Protocol");
				gErrors.SetData(0, 1, "Errors");
				gErrors.SetData(0, 2, "Code");
				gErrors.SetData(0, 3, "Description");

				// Filled slots run contiguously from index 0, in order of first appearance, so
				// grid rows follow the order in which each error first occurs in request_frame
				// order.
				for (int c=0; c < dv.Count; c++)
				{
					if (sErrorCode[c] != null)
					{
						gErrors.Rows.Count += 1;
						gErrors.SetData(gErrors.Rows.Count - 1, 0, sProtocol[c]);
						// The count is stored as a double because items is a double array.
						gErrors.SetData(gErrors.Rows.Count - 1, 1, items[c]);
						gErrors.SetData(gErrors.Rows.Count - 1, 2, sErrorCode[c]);
						gErrors.SetData(gErrors.Rows.Count - 1, 3, sErrorDesc[c]);
					}
				}

				// Only the header row remains when no row had an error, so the grid collapses to
				// one column with a blank header and a single message row.
				if (gErrors.Rows.Count == 1)
				{
					gErrors.Cols.Count = 1;
					gErrors.Rows.Count = 2;
					gErrors.SetData(0, 0, "");
					gErrors.SetData(1, 0, "No Errors Found");
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"), MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void plotObjects()
		{
			try
			{
				// With no segment, every object row is taken, slowest first.
				if (sSegment == null)
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "", "duration_time DESC", DataViewRowState.CurrentRows);	
				else
				{
					DataView dvs = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment + "'", "ip1", DataViewRowState.CurrentRows);
					string ip1 = null;
					string ip2 = null;
					foreach (DataRowView drv in dvs)
					{
						ip1 = drv["ip1"].ToString();
						ip2 = drv["ip2"].ToString();
					}
					// Keeps only rows whose request and response IPs are opposite ends of the
					// segment pair, one in each direction. Rows where both ends carry the same IP
					// are excluded.
					dv = new DataView(sconn.ds.Tables[sFilename + "_objects"], "((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "duration_time DESC", DataViewRowState.CurrentRows);	
					dvs = null;
					ip1 = null;
					ip2 = null;
				}

				// filter only for ten rows
				if (dv.Count > 10)
				{
					int c = 0;
					// Walks the descending view to the tenth row and filters on duration_time at
					// or above its value. For example, with eleven durations 900, 800, …, 100, 50,
					// the cutoff is 100 and ten rows remain. Rows tied with the tenth value are
					// kept as well.
					foreach (DataRowView drv in dv)
					{
						c += 1;
						if (c == 10)
						{
							// A segment view already has a RowFilter, so the cutoff is ANDed onto
							// it; otherwise it becomes the whole filter. Breaking right after the
							// change stops the enumeration of a view whose filter has just
							// changed.
							if (dv.RowFilter.Length > 0)
							{						
								dv.RowFilter += " and (duration_time >= " + drv["duration_time"].ToString() + ")";
								break;
							}
							else
							{
								dv.RowFilter = "duration_time >= " + drv["duration_time"].ToString();
								break;
							}
						}	
					}
				}

				// As with gSegments, the 26 names are assigned by position and must match the
				// objects table's column order.
				gObjects.DataSource = dv;
				gObjects.Cols[0].Name = "filename";
				gObjects.Cols[1].Name = "extension";
				gObjects.Cols[2].Name = "object_name";
				gObjects.Cols[3].Name = "error";
				gObjects.Cols[4].Name = "error_code";
				gObjects.Cols[5].Name = "error_desc";
				gObjects.Cols[6].Name = "protocol";
				gObjects.Cols[7].Name = "size";
				gObjects.Cols[8].Name = "throughput";
				gObjects.Cols[9].Name = "duration_time";
				gObjects.Cols[10].Name = "server_time";
				gObjects.Cols[11].Name = "network_time";
				gObjects.Cols[12].Name = "total_frames";
				gObjects.Cols[13].Name = "request_frame";
				gObjects.Cols[14].Name = "response_frame";
				gObjects.Cols[15].Name = "request_start_time";
				gObjects.Cols[16].Name = "response_start_time";
				gObjects.Cols[17].Name = "response_end_time";
				gObjects.Cols[18].Name = "request_name";
				gObjects.Cols[19].Name = "request_ip";
				gObjects.Cols[20].Name = "request_port";
				gObjects.Cols[21].Name = "response_name";
				gObjects.Cols[22].Name = "response_ip";
				gObjects.Cols[23].Name = "response_port";
				gObjects.Cols[24].Name = "sequence";
				gObjects.Cols[25].Name = "acknowledgement";

				gObjects.Cols["filename"].Caption = resx.GetString("RES_0143");
				gObjects.Cols["extension"].Caption = resx.GetString("RES_0154");
				gObjects.Cols["object_name"].Caption = resx.GetString("RES_0145");
				gObjects.Cols["error"].Caption = resx.GetString("RES_0144");
				gObjects.Cols["error_code"].Caption = resx.GetString("RES_0152");
				gObjects.Cols["error_desc"].Caption = resx.GetString("RES_0153");
				gObjects.Cols["protocol"].Caption = resx.GetString("RES_0103");
				gObjects.Cols["size"].Caption = resx.GetString("RES_0209");
				gObjects.Cols["throughput"].Caption = resx.GetString("RES_0155");
				gObjects.Cols["duration_time"].Caption = resx.GetString("RES_0156");
				gObjects.Cols["server_time"].Caption = resx.GetString("RES_0157");
				gObjects.Cols["network_time"].Caption = resx.GetString("RES_0158");
				gObjects.Cols["total_frames"].Caption = resx.GetString("RES_0159");
				gObjects.Cols["request_frame"].Caption = resx.GetString("RES_0160");
				gObjects.Cols["response_frame"].Caption = resx.GetString("RES_0161");		
				gObjects.Cols["request_start_time"].Caption = resx.GetString("RES_0162");
				gObjects.Cols["response_start_time"].Caption = resx.GetString("RES_0163");
				gObjects.Cols["response_end_time"].Caption = resx.GetString("RES_0164");
				gObjects.Cols["request_name"].Caption = resx.GetString("RES_0165");
				gObjects.Cols["request_ip"].Caption = resx.GetString("RES_0166");
				gObjects.Cols["request_port"].Caption = resx.GetString("RES_0167");
				gObjects.Cols["response_name"].Caption = resx.GetString("RES_0168");
				gObjects.Cols["response_ip"].Caption = resx.GetString("RES_0169");
				gObjects.Cols["response_port"].Caption = resx.GetString("RES_0170");
				gObjects.Cols["sequence"].Caption = resx.GetString("RES_0113");
				gObjects.Cols["acknowledgement"].Caption = resx.GetString("RES_0114");

				gObjects.Cols["filename"].Width = 100;
				gObjects.Cols["extension"].Width = 40;
				gObjects.Cols["object_name"].Width = 400;
				gObjects.Cols["error"].Width = 40;
				gObjects.Cols["error_code"].Width = 60; 
				gObjects.Cols["error_desc"].Width = 170; 
				gObjects.Cols["protocol"].Width = 70;
				gObjects.Cols["size"].Width = 70;
				// Sizes, throughputs and the three time columns get unit suffixes only; the three
				// timestamps are shown to the millisecond with an AM/PM marker.
				gObjects.Cols["size"].Format = "#,##0.00 kb";
				gObjects.Cols["throughput"].Width = 90;
				gObjects.Cols["throughput"].Format = "#,##0.00 kbps";
				gObjects.Cols["duration_time"].Width = 80;
				gObjects.Cols["duration_time"].Format = "#,##0 ms";
				gObjects.Cols["server_time"].Width = 80;
				gObjects.Cols["server_time"].Format = "#,##0 ms";
				gObjects.Cols["network_time"].Width = 80;
				gObjects.Cols["network_time"].Format = "#,##0 ms";
				gObjects.Cols["total_frames"].Width = 80;
				gObjects.Cols["request_frame"].Width = 100;
				gObjects.Cols["response_frame"].Width = 100;
				gObjects.Cols["request_start_time"].Width = 170;
				gObjects.Cols["request_start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gObjects.Cols["response_start_time"].Width = 170;
				gObjects.Cols["response_start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gObjects.Cols["response_end_time"].Width = 170;
				gObjects.Cols["response_end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
				gObjects.Cols["request_name"].Width = 150;
				gObjects.Cols["request_ip"].Width = 100;
				gObjects.Cols["request_port"].Width = 60;
				gObjects.Cols["response_name"].Width = 150;
				gObjects.Cols["response_ip"].Width = 100;
				gObjects.Cols["response_port"].Width = 60;		
				gObjects.Cols["sequence"].Width = 100;
				gObjects.Cols["acknowledgement"].Width = 100;

				gObjects.Cols["filename"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["extension"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				gObjects.Cols["object_name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["error"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				gObjects.Cols["error_code"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				gObjects.Cols["error_desc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["protocol"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["size"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["throughput"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["duration_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["server_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["network_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["total_frames"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["request_frame"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["response_frame"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["request_start_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["response_start_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["response_end_time"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["request_name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["request_ip"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["request_port"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["response_name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["response_ip"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
				gObjects.Cols["response_port"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["sequence"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				gObjects.Cols["acknowledgement"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

				// filename, acknowledgement and request_frame are hidden but still bound, because
				// gObjects_DoubleClick reads them from the current row.
				gObjects.Cols["filename"].Visible = false;
				gObjects.Cols["error_code"].Visible = false; 
				gObjects.Cols["error_desc"].Visible = false; 
				gObjects.Cols["total_frames"].Visible = false;
				gObjects.Cols["request_frame"].Visible = false;
				gObjects.Cols["response_frame"].Visible = false;
				gObjects.Cols["request_start_time"].Visible = false;
				gObjects.Cols["response_start_time"].Visible = false;
				gObjects.Cols["response_end_time"].Visible = false;
				gObjects.Cols["request_name"].Visible = false;
				gObjects.Cols["request_ip"].Visible = false;
				gObjects.Cols["request_port"].Visible = false;
				gObjects.Cols["response_name"].Visible = false;
				gObjects.Cols["response_ip"].Visible = false;
				gObjects.Cols["response_port"].Visible = false;		
				gObjects.Cols["sequence"].Visible = false;
				gObjects.Cols["acknowledgement"].Visible = false;

				// An error cell whose value equals the boxed int 1 is drawn as the first image in
				// the list. Because ImageAndText is false, the raw value is not drawn beside the
				// icon.
				Hashtable ht = new Hashtable();
				// Error icon
				ht.Add(1, iExtension.Images[0]);
				gObjects.Cols["error"].ImageMap = ht;
				gObjects.Cols["error"].ImageAndText = false;
				gObjects.Cols["error"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

				// Content Type icon
				string[] sIndex = new string[18] {"error", "text/html", "text/css", "text/xml", "image/jpeg", "image/gif", "application/x-javascript", "sql", "application/x-shockwave-flash", "image/x-icon", "application/x-pointplus", "text/plain", "image/png", "unknown", "application/x-msdownload", "audio/x-wav", "text/x-component", "pop3"};
				// Pairs each content-type key with the image at the same index in iExtension.
				// sIndex and the image list must stay the same length and order, or keys map to
				// the wrong icons, or the index runs past the array.
				Hashtable htS = new Hashtable();
				int i;
				for (i=0; i < iExtension.Images.Count; i++)
				{
					htS.Add(sIndex[i], iExtension.Images[i]);
				}
				gObjects.Cols["extension"].ImageMap = htS;
				gObjects.Cols["extension"].ImageAndText = false;
				gObjects.Cols["extension"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

				// Row heights are fitted to content after all columns and image maps are set.
				gObjects.AutoSizeRows();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"), MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void gObjects_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Row 0 is the header, so a count above 1 means at least one data row can be
				// decoded.
				if (gObjects.Rows.Count > 1)
				{
					// The file name, acknowledgement number and request frame come from hidden
					// columns of the selected row; the acknowledgement is converted to an unsigned
					// 32-bit value.
					uDecode decode = new uDecode(gObjects.GetData(gObjects.Row,"filename").ToString(), null, true, Convert.ToUInt32(gObjects.GetData(gObjects.Row,"acknowledgement")), Convert.ToInt32(gObjects.GetData(gObjects.Row,"request_frame")));
					fFrames fframes = new fFrames();
					// The window title fills the RES_0178 format string with the row's
					// object_name.
					fframes.Text = String.Format(resx.GetString("RES_0178"), gObjects.GetData(gObjects.Row, "object_name"));
					fframes.Controls.Add(decode);
					decode.Dock = DockStyle.Fill;
					// The decode control fills the frame window, which is shown modally with this
					// control as its owner.
					fframes.ShowDialog(this);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"), MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the ImageList created in InitializeComponent, so disposing it also
			// releases that list.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
        /// <summary>
        /// Lays out one sizer holding three highlighted header panels, each with a label and a
        /// hidden, disabled link, above the errors, segments and objects grids. It loads 18 images
        /// into iExtension and wires the Load, DoubleClick and LinkClicked handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uDashboard));
            this.c1Sizer1 = new C1.Win.C1Sizer.C1Sizer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.gObjects = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gSegments = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gErrors = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.iExtension = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c1Sizer1)).BeginInit();
            this.c1Sizer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gSegments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // c1Sizer1
            // 
            this.c1Sizer1.Controls.Add(this.panel3);
            this.c1Sizer1.Controls.Add(this.panel2);
            this.c1Sizer1.Controls.Add(this.panel1);
            this.c1Sizer1.Controls.Add(this.gObjects);
            this.c1Sizer1.Controls.Add(this.gSegments);
            this.c1Sizer1.Controls.Add(this.gErrors);
            this.c1Sizer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Sizer1.GridDefinition = resources.GetString("c1Sizer1.GridDefinition");
            this.c1Sizer1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.c1Sizer1.Location = new System.Drawing.Point(0, 0);
            this.c1Sizer1.Name = "c1Sizer1";
            this.c1Sizer1.Size = new System.Drawing.Size(645, 419);
            this.c1Sizer1.TabIndex = 0;
            this.c1Sizer1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.linkLabel4);
            this.panel3.Location = new System.Drawing.Point(4, 281);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(637, 25);
            this.panel3.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(526, 25);
            this.label3.TabIndex = 3;
            this.label3.Text = "Slowest Objects";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel4
            // 
            this.linkLabel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabel4.Enabled = false;
            this.linkLabel4.LinkColor = System.Drawing.SystemColors.HighlightText;
            this.linkLabel4.Location = new System.Drawing.Point(526, 0);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(111, 25);
            this.linkLabel4.TabIndex = 2;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "Analyze Objects";
            this.linkLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel4.Visible = false;
            this.linkLabel4.VisitedLinkColor = System.Drawing.SystemColors.HighlightText;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.linkLabel2);
            this.panel2.Location = new System.Drawing.Point(4, 142);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(637, 25);
            this.panel2.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(551, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "Segments";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabel2.Enabled = false;
            this.linkLabel2.LinkColor = System.Drawing.SystemColors.HighlightText;
            this.linkLabel2.Location = new System.Drawing.Point(551, 0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(86, 25);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "View Map";
            this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel2.Visible = false;
            this.linkLabel2.VisitedLinkColor = System.Drawing.SystemColors.HighlightText;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(637, 25);
            this.panel1.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(545, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "Errors";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabel1.Enabled = false;
            this.linkLabel1.LinkColor = System.Drawing.SystemColors.HighlightText;
            this.linkLabel1.Location = new System.Drawing.Point(545, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(92, 25);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "View Report";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel1.Visible = false;
            this.linkLabel1.VisitedLinkColor = System.Drawing.SystemColors.HighlightText;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // gObjects
            // 
            this.gObjects.AllowEditing = false;
            this.gObjects.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Bump;
            this.gObjects.ColumnInfo = "24,0,0,0,0,85,Columns:";
            this.gObjects.Cursor = System.Windows.Forms.Cursors.Default;
            this.gObjects.ExtendLastCol = true;
            this.gObjects.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gObjects.Location = new System.Drawing.Point(4, 310);
            this.gObjects.Name = "gObjects";
            this.gObjects.Rows.DefaultSize = 17;
            this.gObjects.Rows.MinSize = 18;
            this.gObjects.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gObjects.Size = new System.Drawing.Size(637, 105);
            this.gObjects.StyleInfo = resources.GetString("gObjects.StyleInfo");
            this.gObjects.TabIndex = 43;
            this.gObjects.DoubleClick += new System.EventHandler(this.gObjects_DoubleClick);
            // 
            // gSegments
            // 
            this.gSegments.AllowEditing = false;
            this.gSegments.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Bump;
            this.gSegments.ColumnInfo = "24,0,0,0,0,85,Columns:";
            this.gSegments.Cursor = System.Windows.Forms.Cursors.Default;
            this.gSegments.ExtendLastCol = true;
            this.gSegments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gSegments.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.gSegments.Location = new System.Drawing.Point(4, 171);
            this.gSegments.Name = "gSegments";
            this.gSegments.Rows.DefaultSize = 17;
            this.gSegments.Rows.MinSize = 18;
            this.gSegments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gSegments.Size = new System.Drawing.Size(637, 106);
            this.gSegments.StyleInfo = resources.GetString("gSegments.StyleInfo");
            this.gSegments.TabIndex = 42;
            // 
            // gErrors
            // 
            this.gErrors.AllowEditing = false;
            this.gErrors.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Bump;
            this.gErrors.ColumnInfo = "24,0,0,0,0,85,Columns:";
            this.gErrors.Cursor = System.Windows.Forms.Cursors.Default;
            this.gErrors.ExtendLastCol = true;
            this.gErrors.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gErrors.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.gErrors.Location = new System.Drawing.Point(4, 33);
            this.gErrors.Name = "gErrors";
            this.gErrors.Rows.DefaultSize = 17;
            this.gErrors.Rows.MinSize = 18;
            this.gErrors.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gErrors.Size = new System.Drawing.Size(637, 105);
            this.gErrors.StyleInfo = resources.GetString("gErrors.StyleInfo");
            this.gErrors.TabIndex = 41;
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
            // uDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c1Sizer1);
            this.Name = "uDashboard";
            this.Size = new System.Drawing.Size(645, 419);
            this.Load += new System.EventHandler(this.uDashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1Sizer1)).EndInit();
            this.c1Sizer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gSegments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gErrors)).EndInit();
            this.ResumeLayout(false);

        }		
        #endregion
	}
}
