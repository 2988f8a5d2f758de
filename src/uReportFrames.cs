/*
 * Shows rows of the capture's frames table from the shared dataset in a read-only grid, sorted by
 * frame number, and when a segment is given keeps only the frames passing between that segment's
 * two addresses in either direction. The constructor only stores its arguments; the view is built,
 * bound and the grid's columns named and captioned when the control loads. After each data refresh
 * the grid raises an event that writes the view's row count into the toolbar label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DrareDor
{
    /// <summary>
    /// The Frames report: a capture's frames, or one segment's in both directions as uDecode
    /// filters them, in a grid with a row count.
    /// </summary>
    public class uReportFrames : System.Windows.Forms.UserControl
    {
        private System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;
        private Singleton sconn = Singleton.GetSingleton();
        /// <summary>
        /// Prefix of the dataset table names read here, completed with "_frames" or "_segments".
        /// </summary>
        private string sFilename;
        /// <summary>
        /// Null selects every frame of the capture; otherwise the segment name matched in the
        /// segments table.
        /// </summary>
        private string sSegment;
        /// <summary>
        /// Starts empty and is replaced at load; the row count shown in the status label is read
        /// from this field, so it must be the view bound to the grid.
        /// </summary>
        private DataView dv = new DataView();

        private System.Windows.Forms.ToolStrip toolbarMain;
        private System.Windows.Forms.ToolStripLabel status;
        private C1.Win.C1FlexGrid.C1FlexGrid gData;

        public uReportFrames(string filename, string segment)
        {
            sFilename = filename;
            sSegment = segment;

            InitializeComponent();
        }

        private void uReportFrames_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (sSegment == null)
                {
                    //## Every frame of the capture
                    dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "", "frame", DataViewRowState.CurrentRows);
                }
                else
                {
                    //## The segment's two addresses, found as uDecode finds them
                    DataView dvSegment = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment.Replace("'", "''") + "'", "ip1", DataViewRowState.CurrentRows);
                    // If several segment rows match, the last one in ip1 order supplies the
                    // addresses; if none match, both stay null and the concatenation below turns
                    // them into empty strings.
                    string sIP1 = null, sIP2 = null;
                    foreach (DataRowView row in dvSegment)
                    {
                        sIP1 = row["ip1"].ToString();
                        sIP2 = row["ip2"].ToString();
                    }
                    //## Frames in both directions between them
                    dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "(source_ip = '" + sIP1 + "' and destination_ip = '" + sIP2 + "') or (source_ip = '" + sIP2 + "' and destination_ip = '" + sIP1 + "')", "frame", DataViewRowState.CurrentRows);
                }

                // Binding comes first because configureGrid reaches the grid's columns by position
                // and by the names it gives them.
                gData.DataSource = dv;
                configureGrid();

                // The cursor is reset on both the success and the failure path, so an error never
                // leaves the wait cursor showing.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts the rows of the view after the filter, so a segment report shows only its own
        /// frames.
        /// </summary>
        private void gData_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            //## Row count
            status.Text = string.Format(resx.GetString("RES_0200"), dv.Count);
        }

        private void configureGrid()
        {
            //## Names by position, in the _frames column order
            string[] names = { "filename", "frame", "start_time", "end_time", "delay", "size", "payload", "security", "protocol",
                "source_name", "source_ip", "source_port", "destination_name", "destination_ip", "destination_port",
                "sequence", "acknowledgement", "description", "contentOffset", "contentSize" };
            // Names are assigned by position, so this list must follow the order in which the grid
            // lays out the frames table's columns; the captions and formats below find columns by
            // these names.
            for (int i = 0; i < names.Length; i++)
            {
                gData.Cols[i].Name = names[i];
            }

            //## Captions, as uDecode shows them
            gData.Cols["frame"].Caption = resx.GetString("RES_0205");
            gData.Cols["start_time"].Caption = resx.GetString("RES_0127");
            gData.Cols["end_time"].Caption = resx.GetString("RES_0128");
            gData.Cols["delay"].Caption = resx.GetString("RES_0220");
            gData.Cols["size"].Caption = resx.GetString("RES_0209");
            gData.Cols["payload"].Caption = resx.GetString("RES_0210");
            gData.Cols["security"].Caption = resx.GetString("RES_0208");
            gData.Cols["protocol"].Caption = resx.GetString("RES_0103");
            gData.Cols["source_name"].Caption = resx.GetString("RES_0213");
            gData.Cols["source_ip"].Caption = resx.GetString("RES_0211");
            gData.Cols["source_port"].Caption = resx.GetString("RES_0222");
            gData.Cols["destination_name"].Caption = resx.GetString("RES_0216");
            gData.Cols["destination_ip"].Caption = resx.GetString("RES_0214");
            gData.Cols["destination_port"].Caption = resx.GetString("RES_0223");
            gData.Cols["sequence"].Caption = resx.GetString("RES_0113");
            gData.Cols["acknowledgement"].Caption = resx.GetString("RES_0114");
            gData.Cols["description"].Caption = resx.GetString("RES_0206");

            // Day, abbreviated month, year, then a 12-hour time with milliseconds and an AM/PM
            // marker.
            gData.Cols["start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
            gData.Cols["start_time"].Width = 170;
            gData.Cols["end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
            gData.Cols["end_time"].Width = 170;
            gData.Cols["description"].Width = 200;

            //## The file name and the content's place in the file are not shown
            gData.Cols["filename"].Visible = false;
            // These columns stay in the view but are hidden in the grid.
            gData.Cols["contentOffset"].Visible = false;
            gData.Cols["contentSize"].Visible = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The grid fills the space under the toolbar, accepts no edits, selects whole rows and
        /// calls gData_AfterDataRefresh to keep the row count current.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.status = new System.Windows.Forms.ToolStripLabel();
            this.gData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolbarMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarMain
            // 
            this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.toolbarMain.Location = new System.Drawing.Point(0, 0);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.Size = new System.Drawing.Size(576, 25);
            this.toolbarMain.TabIndex = 0;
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
            this.gData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gData.ExtendLastCol = true;
            this.gData.Location = new System.Drawing.Point(0, 25);
            this.gData.Name = "gData";
            this.gData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gData.Size = new System.Drawing.Size(576, 360);
            this.gData.TabIndex = 1;
            this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
            // 
            // uReportFrames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gData);
            this.Controls.Add(this.toolbarMain);
            this.Name = "uReportFrames";
            this.Size = new System.Drawing.Size(576, 385);
            this.Load += new System.EventHandler(this.uReportFrames_Load);
            this.toolbarMain.ResumeLayout(false);
            this.toolbarMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
