/*
 * Displays, for one capture file, the measured application metrics of a selected segment and
 * estimated response times for each connection in a selected scenario. On Load the control
 * configures the chart, property grid, segment and scenario pickers, toolbar and column menu. It
 * then fills the property table `bag` from cMetrics and calls getResponseTimes. getResponseTimes
 * reads the link values back out of `bag` and runs cPredict once per scenario connection, plus
 * once for a "Current Speed" row. It binds the resulting view `dv` to gData, and chartData draws
 * that view as three stacked delay series. Segment, scenario and link-value edits all rerun this
 * path, and getOriginalMetrics must run after a segment is selected because it reads
 * cboSegment.SelectedItem.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using C1.Win.C1Chart;

namespace DrareDor
{
    /// <summary>
    /// Hosted with a capture file name and an optional segment. Nearly every handler catches its
    /// own exceptions and reports them in an error message box rather than rethrowing them.
    /// </summary>
    public class uPredict : System.Windows.Forms.UserControl
    {
        #region Globals

        /// <summary>
        /// Supplies captions, tooltips and message texts by their RES_ keys; every visible caption
        /// set in code comes through here.
        /// </summary>
        ResourceManager resx = Properties.Resources.ResourceManager;
        /// <summary>
        /// Shared instance from GetSingleton; this control reads only its `ds` dataset, to find the
        /// segments table of the capture file.
        /// </summary>
        Singleton sconn = Singleton.GetSingleton();

        /// <summary>
        /// Prefix of the segments table name (filename + "_segments") and the first argument of
        /// every cMetrics call.
        /// </summary>
        private string sFilename;
        /// <summary>
        /// When null, every segment of the file is listed; otherwise the segment list is filtered
        /// down to this one segment.
        /// </summary>
        private string sSegment;

        /// <summary>
        /// Current link bandwidth in Kbps, taken from the Mbps value in `bag` times 1024; with the
        /// default 100 Mbps this is 102400.
        /// </summary>
        private double cBandwidth;
        /// <summary>
        /// Current link latency in milliseconds, copied from `bag`.
        /// </summary>
        private double cLatency;
        /// <summary>
        /// Usable share of the current link as a whole percent (for example 85); callers divide by
        /// 100 before using it as a fraction.
        /// </summary>
        private double cAvailableBandwidth;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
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
        private System.Windows.Forms.ToolStripMenuItem menuName;
        private System.Windows.Forms.ToolStripMenuItem menuResponse;
        private System.Windows.Forms.ToolStripMenuItem menuPDelay;
        private System.Windows.Forms.ToolStripSeparator menuSpace01;
        private System.Windows.Forms.ToolStripMenuItem menuBDelay;
        private System.Windows.Forms.ToolStripSeparator menuSpace02;
        private System.Windows.Forms.ToolStripMenuItem menuRDelay;
        private System.Windows.Forms.ToolStripMenuItem menuBandwidth;
        private System.Windows.Forms.ToolStripMenuItem menuLatency;
        private System.Windows.Forms.ToolStripMenuItem menuUtilization;
        private System.Windows.Forms.ToolStripLabel status;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cboSegment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox cboScenario;
        private System.Windows.Forms.ToolStripButton tbEditScenario;
        /// <summary>
        /// Backing object of propertyGrid1. Every `bag["..."]` index in this class must match,
        /// character for character, a display name registered in configurePropertyGrid.
        /// </summary>
        private PropertyTable bag = new PropertyTable();
        
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private C1.Win.C1FlexGrid.C1FlexGrid gData;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private System.Windows.Forms.ToolStripButton tbReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Holds the segment view after configureSegments, then is replaced by getResponseTimes
        /// with a view over the response table; chartData, gData and the status label all read that
        /// later view.
        /// </summary>
        private System.Data.DataView dv = new System.Data.DataView();

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the file and segment for later use; nothing reads them until the Load event runs.
        /// </summary>
        public uPredict(string filename, string segment)
        {
            sFilename = filename;
            sSegment = segment;
            
            // Creates and wires the child controls, including the Load handler that does the
            // actual data work.
            InitializeComponent();
        }

        #endregion

        #region Local Events

        /// <summary>
        /// Runs the setup steps in a fixed order and then shows the first results. Any exception
        /// from getResponseTimes, which has no handler of its own, is caught and shown here.
        /// </summary>
        private void uPredict_Load(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The chart must be configured before any data arrives. Selecting index 0 inside
                // configureSegments and configureScenarios raises those combos'
                // SelectedIndexChanged handlers, so metrics and response times may already be
                // computed during these calls; the explicit calls below then run again with the
                // setup complete.
                configureChart();
                configurePropertyGrid();
                configureSegments();
                configureScenarios();
                configureToolbar();
                configureMenu();

                // Refills `bag`, including the default link values that getResponseTimes reads
                // back out.
                getOriginalMetrics();

                // With an empty scenario list SelectedItem would be null, so the calculation is
                // skipped and the chart and grid stay empty.
                if (cboScenario.Items.Count > 0)
                {
                    getResponseTimes(cboScenario.SelectedItem.ToString());
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here as well, because the normal reset above is skipped
                // when an exception is thrown.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Recomputes everything for the newly chosen segment. Because getOriginalMetrics writes
        /// the default link values back into `bag`, any link edits the user made are replaced on a
        /// segment change.
        /// </summary>
        private void cboSegment_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                getOriginalMetrics();

                if (cboScenario.Items.Count > 0)
                {
                    getResponseTimes(cboScenario.SelectedItem.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every plot-area paint, so the connection names are redrawn after each zoom,
        /// resize or data change.
        /// </summary>
        private void c1Chart1_PaintPlotArea(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DrawLabels(e.Graphics);
        }
        /// <summary>
        /// Double-clicking undoes a left-drag zoom and any change to the 3D view angles.
        /// </summary>
        private void c1Chart1_DoubleClick(object sender, System.EventArgs e)
        {
            ResetAxesAndView3D();
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click is raised, so Checked already holds the new
        /// state. Because the chart is inverted, the Y axis runs horizontally and its major grid
        /// lines are vertical.
        /// </summary>
        private void tbVertical_Click(object sender, System.EventArgs e)
        {
            if (tbVertical.Checked)
            {
                c1Chart1.ChartArea.AxisY.GridMajor.Visible = true;
            }
            else
            {
                c1Chart1.ChartArea.AxisY.GridMajor.Visible = false;
            }
        }
        /// <summary>
        /// In the inverted chart the X axis runs vertically, so its major grid lines are
        /// horizontal.
        /// </summary>
        private void tbHorizontal_Click(object sender, System.EventArgs e)
        {
            if (tbHorizontal.Checked)
            {
                c1Chart1.ChartArea.AxisX.GridMajor.Visible = true;
            }
            else
            {
                c1Chart1.ChartArea.AxisX.GridMajor.Visible = false;
            }
        }

        /// <summary>
        /// Only chart group 0 is toggled; it holds all three delay series, and the viewing angles
        /// come from configureChart.
        /// </summary>
        private void tb3D_Click(object sender, System.EventArgs e)
        {
            if (tb3D.Checked)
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
        /// Clicking the face of the split button only opens its drop-down; the two menu items below
        /// it do the work.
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
        /// Saves the grid's current contents, with the header row included through
        /// IncludeFixedCells, in a format picked from the file name.
        /// </summary>
        private void tbExport_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Title = resx.GetString("RES_0248");
                saveDialog.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
                // FilterIndex is 1-based, so the Excel entry is the one preselected in the dialog.
                saveDialog.FilterIndex = 1;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Lets the closed dialog's area repaint before SaveGrid blocks the UI thread.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;

                    // The format comes from the typed extension, not from FilterIndex. Any other
                    // extension writes no file and is told so.
                    switch (Path.GetExtension(saveDialog.FileName).ToUpper())
                    {
                        case ".XLS":
                            gData.SaveGrid(saveDialog.FileName, C1.Win.C1FlexGrid.FileFormatEnum.Excel, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                            break;
                        case ".CSV":
                            gData.SaveGrid(saveDialog.FileName, C1.Win.C1FlexGrid.FileFormatEnum.TextComma, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                            break;
                        case ".TXT":
                            gData.SaveGrid(saveDialog.FileName, C1.Win.C1FlexGrid.FileFormatEnum.TextTab, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                            break;
                        default:
                            MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                    }

                    Cursor.Current = Cursors.Default;
                    // The success message is shown only after one of the three SaveGrid branches
                    // completes; the default branch returns before reaching it.
                    MessageBox.Show(string.Format(resx.GetString("RES_0259"), saveDialog.FileName), resx.GetString("RES_0112"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, Application.ProductName + " " + resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Removes the chart border, calls SaveImage as a metafile so the image carries no frame,
        /// then restores the inset ControlDark border that configureChart sets. If SaveImage
        /// throws, the catch leaves the border off.
        /// </summary>
        private void menuOffice_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.None;
                c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Wmf);

                // ResetBorder is followed by explicit style and color settings so the border
                // matches the one configured at startup.
                c1Chart1.Style.ResetBorder();
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Inset;
                c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same sequence as menuOffice_Click, but the image is saved in bitmap format.
        /// </summary>
        private void menuBitmap_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.None;
                c1Chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp);

                c1Chart1.Style.ResetBorder();
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Inset;
                c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Registers every row of the property grid with its display name, type, category and
        /// description. The sixteen metric and object rows carry ReadOnlyAttribute.Yes, so only the
        /// three connection rows can be edited.
        /// </summary>
        private void configurePropertyGrid()
        {
            bag.Properties.Add(new PropertySpec("Performance Rating", typeof(string), "Application Metrics", "How well your application responds over the lowest bandwidth connection.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Errors", typeof(int), "Application Metrics", "The number of errors found in your application.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Round Trips", typeof(int), "Application Metrics", "The number of application turns between the Source and the Destination.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Efficiency (%)", typeof(decimal), "Application Metrics", "How well your data is packaged and sent over the network.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Duration (sec)", typeof(decimal), "Application Metrics", "The time period between the first frame and last frame captured.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Application Frames", typeof(int), "Application Metrics", "The total number of frames that have a payload greater than zero.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Total Frames", typeof(int), "Application Metrics", "The total number of frames captured for this segment.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Bytes Sent (Kb)", typeof(decimal), "Application Metrics", "Total bytes sent from the Source of this segment during the capture session.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Bytes Received (Kb)", typeof(decimal), "Application Metrics", "Total bytes received by the Source of this segment during the capture session.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: SMB", typeof(int), "Application Objects", "The number of SMB commands generated by the application.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: SQL", typeof(int), "Application Objects", "The number of database commands including queries and stored procedures.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: WEB", typeof(int), "Application Objects", "The number of web objects generated by the application.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: WEB Cached", typeof(int), "Application Objects", "The number of web objects which have been cached by the web browser.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: WEB Downloaded", typeof(int), "Application Objects", "The number of web objects which have been downloaded by the application.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: WEB Unknown", typeof(int), "Application Objects", "The number of web objects that could not be downloaded by the application.") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            bag.Properties.Add(new PropertySpec("Objects: Other", typeof(int), "Application Objects", "The number of all other objects generated by the application") { Attributes = new Attribute[] { ReadOnlyAttribute.Yes } });
            // The three "Connection Information" rows have no read-only attribute; editing one
            // raises PropertyValueChanged, which recalculates the response times.
            bag.Properties.Add(new PropertySpec("Bandwidth (Mbps)", typeof(double), "Connection Information", "The physical bandwidth of the network at the time this capture was created."));
            bag.Properties.Add(new PropertySpec("Latency (ms)", typeof(int), "Connection Information", "The delay of the network at the time this capture was created."));
            bag.Properties.Add(new PropertySpec("Usable Bandwidth (%)", typeof(int), "Connection Information", "The percentage of available bandwidth on the network at the time this capture was created."));

            // Assigning the bag as SelectedObject lets the grid list the registered specs, and
            // Categorized sorting groups them under the three category strings.
            propertyGrid1.SelectedObject = bag;
            propertyGrid1.UseCompatibleTextRendering = true;
            propertyGrid1.PropertySort = PropertySort.Categorized;
        }
        /// <summary>
        /// Loads segment names from the shared dataset, sorted by the `ip1` column, into
        /// cboSegment. When sSegment is set, the list holds only that segment, if the table has it.
        /// </summary>
        private void configureSegments()
        {
            try
            {
                if (sSegment == null)
                {
                    dv = new System.Data.DataView(sconn.ds.Tables[sFilename + "_segments"], "", "ip1", System.Data.DataViewRowState.CurrentRows);
                }
                else
                {
                    // Single quotes are doubled for the RowFilter expression, so a segment named
                    // `a'b` becomes the filter `segment = 'a''b'`.
                    dv = new System.Data.DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + sSegment.Replace("'", "''") + "'", "ip1", System.Data.DataViewRowState.CurrentRows);
                }

                foreach (DataRowView row in dv)
                {
                    cboSegment.Items.Add(row["segment"].ToString());
                }

                // With no matching rows nothing is selected; getOriginalMetrics then fails on the
                // null SelectedItem and shows the error from its own catch.
                if (dv.Count > 0)
                {
                    // Changing the selection from -1 to 0 raises cboSegment_SelectedIndexChanged
                    // immediately.
                    cboSegment.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the scenario list from the "scenarios" table of the settings dataset, where
        /// column 0 holds the scenario name. It is also called again after the scenario editor
        /// closes with OK.
        /// </summary>
        private void configureScenarios()
        {
            try
            {
                System.Data.DataTableReader dr;

                cboScenario.Items.Clear();
                // With Sorted set, the list is kept alphabetical regardless of row order, and
                // index 0 is the first name alphabetically.
                cboScenario.Sorted = true;

                cSettings settings = new cSettings();
                using (System.Data.DataSet ds = settings.getDataSet())
                {
                    dr = ds.CreateDataReader(new DataTable[] { ds.Tables["scenarios"] });

                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // The table holds one row per connection, so a scenario name repeats.
                            // Two rows "Branch/T1" and "Branch/DSL" therefore add a single
                            // "Branch" entry.
                            if (cboScenario.FindStringExact(dr.GetValue(0).ToString()) < 0)
                            {
                                cboScenario.Items.Add(dr.GetValue(0).ToString());
                                // On the first add this moves the selection from -1 to 0 and
                                // raises cboScenario_SelectedIndexChanged, which computes response
                                // times for that scenario.
                                cboScenario.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets up a horizontal stacked bar chart with a header, a boxed white plot area, an inset
        /// border, preset 3D angles with 3D turned off, and left-drag zoom as the only mouse
        /// action.
        /// </summary>
        private void configureChart()
        {
            try
            {
                //Chart Area
                c1Chart1.ChartArea.Margins.Left = 0;
                c1Chart1.ChartArea.Margins.Right = 0;
                c1Chart1.ChartArea.Margins.Top = 0;
                c1Chart1.ChartArea.Margins.Bottom = 0;

                c1Chart1.Reset();
                // Inverted swaps the axes, so the X axis, which carries one connection per value,
                // runs vertically and the bars lie horizontally. Stacked places the three delay
                // series end to end, so a bar's length is their sum.
                c1Chart1.ChartArea.Inverted = true;
                // Pinning the value axis at zero makes every bar start at the axis, not at the
                // smallest delay.
                c1Chart1.ChartArea.AxisY.Min = 0;
                c1Chart1.ChartGroups[0].ChartType = Chart2DTypeEnum.Bar;
                c1Chart1.ChartGroups[0].Stacked = true;

                //Legend 
                c1Chart1.Legend.Compass = CompassEnum.East;
                c1Chart1.Legend.Visible = true;

                //x-axis
                c1Chart1.ChartGroups[0].Gantt.AxisLabelsSource = AxisLabelsSourceEnum.DataValues;
                c1Chart1.ChartArea.AxisX.TickMinor = TickMarksEnum.None;

                //Set Header 
                Font fHeader = new Font(this.Font.Name, c1Chart1.Header.Style.Font.SizeInPoints + 1, FontStyle.Bold);
                c1Chart1.Header.Style.Font = fHeader;
                c1Chart1.Header.Text = resx.GetString("RES_0249");
                c1Chart1.Header.ResetSizeDefault();
                c1Chart1.Header.Visible = true;

                //Set line thickness of the axes 
                c1Chart1.ChartArea.AxisX.Thickness = 1;
                    
                //Set axis text
                c1Chart1.ChartArea.AxisY.Text = resx.GetString("RES_0250");
                c1Chart1.ChartArea.AxisY.Thickness = 1;

                //Set View3D properties 
                c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
                c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
                c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
                c1Chart1.ChartGroups[0].Use3D = false;   

                //Set PlotArea Properties
                c1Chart1.ChartArea.PlotArea.BackColor = Color.White;
                c1Chart1.ChartArea.PlotArea.Boxed = true;

                //Chart Border            
                c1Chart1.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Inset;
                c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.ControlDark);

                c1Chart1.BackColor = Color.White;

                //Chart Interaction
                C1.Win.C1Chart.ActionCollection actions = c1Chart1.Interaction.Actions;

                // Rotate, scale and translate get no mouse button and so cannot be started with
                // the mouse. Zoom needs only the left button with no key held; double-click undoes
                // it through ResetAxesAndView3D.
                actions["Rotate"].MouseButton = MouseButtons.None;
                actions["Scale"].MouseButton = MouseButtons.None;
                actions["Translate"].MouseButton = MouseButtons.None;

                actions["Zoom"].Modifier = Keys.None;
                actions["Zoom"].MouseButton = MouseButtons.Left;

                c1Chart1.Interaction.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the read-only metric rows of `bag` for the selected segment, then sets the
        /// editable link rows to 100 Mbps, 5 ms and 85 %. This makes it the reset point for both
        /// tbReset and segment changes.
        /// </summary>
        private void getOriginalMetrics()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                cMetrics metrics = new cMetrics();
                
                // Each value comes from its own cMetrics call, keyed by the file name and the
                // segment text shown in cboSegment.
                bag["Errors"] = metrics.Errors(sFilename, cboSegment.SelectedItem.ToString());
                bag["Round Trips"] = metrics.RoundTrips(sFilename, cboSegment.SelectedItem.ToString());
                bag["Efficiency (%)"] = metrics.Efficiency(sFilename, cboSegment.SelectedItem.ToString());
                bag["Duration (sec)"] = metrics.Duration(sFilename, cboSegment.SelectedItem.ToString());
                bag["Application Frames"] = metrics.ApplicationFrames(sFilename, cboSegment.SelectedItem.ToString());
                bag["Total Frames"] = metrics.TotalFrames(sFilename, cboSegment.SelectedItem.ToString());
                bag["Bytes Sent (Kb)"] = metrics.BytesSent(sFilename, cboSegment.SelectedItem.ToString());
                bag["Bytes Received (Kb)"] = metrics.BytesReceived(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: SMB"] = metrics.SMBcalls(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: SQL"] = metrics.SQLCalls(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: WEB"] = metrics.WEBCalls(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: WEB Cached"] = metrics.WebCached(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: WEB Downloaded"] = metrics.WebDownloaded(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: WEB Unknown"] = metrics.WebUnknown(sFilename, cboSegment.SelectedItem.ToString());
                bag["Objects: Other"] = metrics.OtherCalls(sFilename, cboSegment.SelectedItem.ToString());
                bag["Bandwidth (Mbps)"] = 100;
                bag["Latency (ms)"] = 5;
                bag["Usable Bandwidth (%)"] = 85;

                // The property grid does not pick up changes made through the bag indexer by
                // itself, so it is refreshed explicitly.
                propertyGrid1.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the response table for one scenario and binds it to the grid and chart. Each
        /// scenario connection gets an estimated response time split into three delays, and a final
        /// "Current Speed" row is appended. There is no try/catch here, so failures surface in the
        /// calling handler.
        /// </summary>
        private void getResponseTimes(string scenario)
        {
            cMetrics metrics = new cMetrics();
            // Bytes and duration come from cMetrics for the selected segment, while round trips
            // and the link values are read from `bag`, so link edits in the property grid take
            // effect here.
            int bytes = metrics.TotalBytes(sFilename, cboSegment.SelectedItem.ToString());
            // Mbps to Kbps: 100 becomes 102400, matching the "Kbps" format given to the bandwidth
            // column.
            cBandwidth = Convert.ToDouble(bag["Bandwidth (Mbps)"]) * 1024;
            cLatency =  Convert.ToDouble(bag["Latency (ms)"]);
            cAvailableBandwidth = Convert.ToDouble(bag["Usable Bandwidth (%)"]);
            double duration = Convert.ToDouble(metrics.Duration(sFilename, cboSegment.SelectedItem.ToString()));
            int roundtrips = Convert.ToInt32(bag["Round Trips"]);
            int count = 0;

            cPredict pdt = new cPredict();

            //create data structure
            DataSet ds = new DataSet();
            ds.Tables.Add("responsegrid");
            ds.Tables[0].Columns.Add("name", typeof(string));
            ds.Tables[0].Columns.Add("bandwidth", typeof(int));
            ds.Tables[0].Columns.Add("latency", typeof(int));
            ds.Tables[0].Columns.Add("utilization", typeof(decimal));
            ds.Tables[0].Columns.Add("response", typeof(decimal));
            ds.Tables[0].Columns.Add("pdelay", typeof(decimal));
            ds.Tables[0].Columns.Add("bdelay", typeof(double));
            ds.Tables[0].Columns.Add("rdelay", typeof(decimal));

            ds.Tables.Add("responsechart");
            ds.Tables[1].Columns.Add("Connection", typeof(string));
            ds.Tables[1].Columns.Add("Response Time", typeof(decimal));

            //get data from database
            cSettings settings = new cSettings();
            using (DataSet dataSet = settings.getDataSet())
            {
                DataTableReader tableReader = dataSet.CreateDataReader(new DataTable[] { dataSet.Tables["scenarios"] });

                if (tableReader.HasRows)
                {
                    DataRow row;
                    double responsetime;

                    // Scenario rows are read by position: 0 scenario name, 1 connection name, 2
                    // bandwidth, 3 latency, 4 usable bandwidth as a whole percent.
                    while (tableReader.Read())
                    {
                        // Only rows whose name matches the requested scenario exactly, including
                        // case, produce output.
                        if (scenario == tableReader.GetValue(0).ToString())
                        {
                            //add grid row
                            row = ds.Tables[0].NewRow();
                            row["name"] = tableReader.GetValue(1).ToString();
                            row["bandwidth"] = Convert.ToInt32(tableReader.GetValue(2).ToString());
                            row["latency"] = Convert.ToInt32(tableReader.GetValue(3).ToString());
                            // Stored as a fraction so the grid's "P" format shows it as a
                            // percentage; 75 is stored as 0.75.
                            row["utilization"] = Convert.ToDouble(tableReader.GetValue(4).ToString()) / 100;

                            // First comes the measured traffic (bytes, round trips, duration).
                            // Next is the current effective bandwidth and latency; with the
                            // defaults that bandwidth is 102400 × 0.85 = 87040. Last come the
                            // scenario connection's bandwidth, latency and usable fraction.
                            responsetime = pdt.CalculateEstimatedResponseTime
                                           (Convert.ToDouble(bytes)
                                            , Convert.ToDouble(roundtrips)
                                            , duration
                                            , cBandwidth * (cAvailableBandwidth / 100)
                                            , cLatency
                                            , Convert.ToDouble(tableReader.GetValue(2).ToString()) //bandwidth
                                            , Convert.ToDouble(tableReader.GetValue(3).ToString()) //latency
                                            , Convert.ToDouble(tableReader.GetValue(4).ToString()) / 100); //available bandwidth

                            row["response"] = Math.Round(Convert.ToDecimal(responsetime), 1);
                            // The three delay parts are read from properties that pdt sets during
                            // the call, so these reads must follow the matching call on the same
                            // object.
                            row["pdelay"] = Math.Round(pdt.ServerProcessing, 1);
                            row["bdelay"] = Math.Round(pdt.BandwidthDelay, 1);
                            row["rdelay"] = Math.Round(pdt.RoundtripDelay, 1);
                            ds.Tables[0].Rows.Add(row);

                            //add chart data
                            row = ds.Tables[1].NewRow();
                            row["Connection"] = tableReader.GetValue(1).ToString();
                            row["Response Time"] = Math.Round(Convert.ToDecimal(responsetime), 1);
                            ds.Tables[1].Rows.Add(row);
                            count++;
                        }
                    }
                }
            }

            //add current to data set
            DataRow newRow = ds.Tables[0].NewRow();
            newRow["name"] = "Current Speed";
            newRow["bandwidth"] = Convert.ToInt32(cBandwidth);
            newRow["latency"] = Convert.ToInt32(cLatency);
            newRow["utilization"] = Convert.ToDecimal(cAvailableBandwidth) / 100;
            newRow["response"] = duration;

            // The current link is passed as both source and target so that pdt fills the three
            // delay properties for this row; the returned estimate is not stored, since the row's
            // response is the measured duration.
            pdt.CalculateEstimatedResponseTime(Convert.ToDouble(bytes), Convert.ToDouble(roundtrips), duration, cBandwidth, cLatency, cBandwidth, cLatency, cAvailableBandwidth / 100);
            newRow["pdelay"] = Math.Round(pdt.ServerProcessing, 1);
            newRow["bdelay"] = Math.Round(pdt.BandwidthDelay, 1);
            newRow["rdelay"] = Math.Round(pdt.RoundtripDelay, 1);
            ds.Tables[0].Rows.Add(newRow);

            //chart data
            dv = new System.Data.DataView(ds.Tables[0]);
            gData.DataSource = dv;
            
            // chartData sorts `dv`, and configureGrid then names and lays out the bound columns.
            chartData();
            configureGrid();
        }
        private void getModifiedResponseTimes(string scenario)
        {

        }

        /// <summary>
        /// Rebuilds the chart from `dv` with one stacked bar per row. Each bar has
        /// server-processing, bandwidth-delay and round-trip-delay segments, and its axis label is
        /// the row's name.
        /// </summary>
        private void chartData()
        {
            try
            {
                C1.Win.C1Chart.ChartDataSeriesCollection theNewSeriesList = c1Chart1.ChartGroups[0].ChartData.SeriesList;
                // Clearing first keeps repeated recalculations from piling up extra series.
                theNewSeriesList.Clear();

                // Series are added in stacking order: processing first, then bandwidth delay, then
                // round-trip delay.
                C1.Win.C1Chart.ChartDataSeries pdelay = theNewSeriesList.AddNewSeries();
                pdelay.Label = "Server Processing";
                pdelay.FillStyle.Color1 = Color.Yellow;

                C1.Win.C1Chart.ChartDataSeries bdelay = theNewSeriesList.AddNewSeries();
                bdelay.Label = "Bandwidth Delay";
                bdelay.FillStyle.Color1 = Color.Orange;

                C1.Win.C1Chart.ChartDataSeries rdelay = theNewSeriesList.AddNewSeries();
                rdelay.Label = "RoundTrip Delay";
                rdelay.FillStyle.Color1 = Color.Red;

                C1.Win.C1Chart.Axis cax = c1Chart1.ChartArea.AxisX;
                cax.ValueLabels.Clear();
                // ValueLabels annotation puts connection names, not numbers, at the integer X
                // positions; DrawLabels also draws these same labels itself.
                cax.AnnoMethod = AnnotationMethodEnum.ValueLabels;

                // Ascending sort by response. Responses 2.1, 8.4 and 0.9 become points 0, 1 and 2
                // in the order 0.9, 2.1, 8.4. Because gData is bound to this same view, the grid
                // rows follow that order too.
                dv.Sort = "response";

                // The point arrays are sized to the row count before being filled by index.
                pdelay.PointData.Length = dv.Count;
                bdelay.PointData.Length = dv.Count;
                rdelay.PointData.Length = dv.Count;

                for (int i = 0; i < dv.Count; i++)
                {
                    //server processing data
                    pdelay.X[i] = i;
                    pdelay.Y[i] = dv[i]["pdelay"];

                    //bandwidth delay data
                    bdelay.X[i] = i;
                    bdelay.Y[i] = dv[i]["bdelay"];

                    //latency delay data
                    rdelay.X[i] = i;
                    rdelay.Y[i] = dv[i]["rdelay"];

                    //label
                    cax.ValueLabels.Add(i, (string)dv[i]["name"]);
                }

                // Run after the labels exist, because the margin is sized from them.
                AdjustMargin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void tbReset_Click(object sender, System.EventArgs e)
        {
            // Restores the default link values and recalculates for the selected scenario, if any.
            getOriginalMetrics();
            if (cboScenario.Items.Count > 0)
            {
                getResponseTimes(cboScenario.SelectedItem.ToString());
            }
        }        
        /// <summary>
        /// Turns auto scaling back on for both axes, which undoes any zoom, and restores the 3D
        /// angles. Repaint is off during the changes so the chart redraws once at the end.
        /// </summary>
        private void ResetAxesAndView3D()
        {
            try
            {
                c1Chart1.Repaint = false;
                c1Chart1.ChartArea.AxisX.AutoMax = true;
                c1Chart1.ChartArea.AxisX.AutoMin = true;
                c1Chart1.ChartArea.AxisY.AutoMax = true;
                c1Chart1.ChartArea.AxisY.AutoMin = true;

                // The 3D view returns to the 45/45/10 set in configureChart.
                c1Chart1.ChartArea.PlotArea.View3D.Depth = 10;
                c1Chart1.ChartArea.PlotArea.View3D.Rotation = 45;
                c1Chart1.ChartArea.PlotArea.View3D.Elevation = 45;
                c1Chart1.Repaint = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets the left chart margin to the pixel width of the widest X-axis label, rounded, so
        /// the right-aligned labels drawn by DrawLabels fit. Widths of 62.4 and 80.6 give a margin
        /// of 81.
        /// </summary>
        private void AdjustMargin()
        {
            try
            {
                Axis axis = c1Chart1.ChartArea.AxisX;
                int nLabels = axis.ValueLabels.Count;

                // Measure xAxis Labels
                Graphics g = c1Chart1.CreateGraphics();
                int width = 0;
                for (int i = 0; i < nLabels; i++)
                {
                    ValueLabel vlabel = axis.ValueLabels[i];
                    SizeF size = g.MeasureString(vlabel.Text, axis.Font);
                    if (size.Width > width)
                    {
                        width = (int)Math.Round(size.Width); //get highest width size
                    }
                }
                g.Dispose();
                c1Chart1.ChartArea.Margins.Left = width;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Paints the connection names beside the bars, right-aligned against the left edge of the
        /// axis rectangle and vertically centred on each bar. A label is skipped when it would
        /// crowd the previous one.
        /// </summary>
        private void DrawLabels(Graphics g)
        {
            try
            {
                C1.Win.C1Chart.ChartGroup cg0 = c1Chart1.ChartGroups[0];

                C1.Win.C1Chart.Axis xAxis = c1Chart1.ChartArea.AxisX;
                int nLabels = xAxis.ValueLabels.Count;
                // A label is drawn only if it is at least 1.1 font heights from the last drawn
                // one. With a 13-pixel font that is 14.3; labels at y 100, 110 and 120 draw at
                // 100, skip 110 (10 apart) and draw at 120 (20 apart).
                float hMinorLabel = xAxis.Font.Height * 1.1f; // extra 10 % to make gap between two minor label
                int preText = 0; // it stores coordinate for previous labe.. used to draw some Minor label

                // Rectanlge covering minorLabels
                Rectangle rcXAxis = xAxis.GetAxisRect();

                for (int i = 0; i < nLabels; i++)
                {
                    C1.Win.C1Chart.ValueLabel vlabel = xAxis.ValueLabels[i];
                    // Labels outside the axis's current Min–Max range, for example after a zoom,
                    // are not drawn.
                    if (vlabel.NumericValue >= xAxis.Min && vlabel.NumericValue <= xAxis.Max)
                    {
                        int xPos = 0;
                        int yPos = 0;
                        // Converts the label's data position to pixels; in the inverted chart its
                        // vertical position is the yPos result. A false return skips the label.
                        if (cg0.DataCoordToCoord(vlabel.NumericValue, 0, ref xPos, ref yPos))
                        {
                            // Draw Minor Label
                            if (preText == 0 || (Math.Abs(preText - yPos) >= hMinorLabel))
                            {
                                using (StringFormat sf1 = new StringFormat())
                                {
                                    sf1.Alignment = StringAlignment.Far;
                                    sf1.LineAlignment = StringAlignment.Center;

                                    g.DrawString(vlabel.Text, xAxis.Font, Brushes.Black, new PointF(rcXAxis.Left, yPos), sf1);
                                }
                                preText = yPos;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Names the bound grid columns by position and then sets their captions, widths, number
        /// formats and alignment. After that it applies the user's saved column order and
        /// visibility from loadColumns("predict").
        /// </summary>
        private void configureGrid()
        {
            try
            {
                //Grid Column Relative Positions
                gData.Cols[0].Name = "name";
                gData.Cols[1].Name = "response";
                gData.Cols[2].Name = "pdelay";
                gData.Cols[3].Name = "bdelay";
                gData.Cols[4].Name = "rdelay";
                gData.Cols[5].Name = "bandwidth";
                gData.Cols[6].Name = "latency";
                gData.Cols[7].Name = "utilization";

                gData.Cols["name"].Caption = resx.GetString("RES_0239");
                gData.Cols["response"].Caption = resx.GetString("RES_0019");
                gData.Cols["pdelay"].Caption = resx.GetString("RES_0240");
                gData.Cols["bdelay"].Caption = resx.GetString("RES_0241");
                gData.Cols["rdelay"].Caption = resx.GetString("RES_0242");
                gData.Cols["bandwidth"].Caption = resx.GetString("RES_0243");
                gData.Cols["latency"].Caption = resx.GetString("RES_0244");
                gData.Cols["utilization"].Caption = resx.GetString("RES_0245");

                //Width
                gData.Cols["name"].Width = 150;
                gData.Cols["response"].Width = 90;
                gData.Cols["pdelay"].Width = 90;
                gData.Cols["bdelay"].Width = 90;
                gData.Cols["rdelay"].Width = 90;
                gData.Cols["bandwidth"].Width = 80;
                gData.Cols["latency"].Width = 50;
                gData.Cols["utilization"].Width = 80;

                //format
                gData.Cols["response"].Format = "#,##0.0 sec";
                gData.Cols["bandwidth"].Format = "#,##0 Kbps";
                gData.Cols["latency"].Format = "#,##0 ms";
                gData.Cols["pdelay"].Format = "#,##0.0 sec";
                gData.Cols["bdelay"].Format = "#,##0.0 sec";
                gData.Cols["rdelay"].Format = "#,##0.0 sec";
                gData.Cols["utilization"].Format = "P";

                //align
                gData.Cols["name"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                gData.Cols["bandwidth"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                gData.Cols["latency"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                gData.Cols["response"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                gData.Cols["pdelay"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                gData.Cols["bdelay"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                gData.Cols["rdelay"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                gData.Cols["utilization"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                
                //user specific
                cSettings settings = new cSettings();
                // Each saved row gives a column name (field 0), a target position (field 1) and a
                // visible flag (field 2); rows are applied in the order read.
                using (DataSet ds = settings.loadColumns("predict"))
                {
                    DataTableReader tableReader;

                    tableReader = ds.CreateDataReader(new DataTable[] { ds.Tables["predict"] });

                    if (tableReader.HasRows)
                    {
                        while (tableReader.Read())
                        {
                            gData.Cols[tableReader.GetValue(0).ToString()].Move(Convert.ToInt16(tableReader.GetValue(1)));
                            gData.Cols[tableReader.GetValue(0).ToString()].Visible = Convert.ToBoolean(tableReader.GetValue(2));
                        }
                    }

                    tableReader.Close();
                }

                settings = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after the user edits one of the three editable link rows. It caches the new link
        /// values and recalculates for the selected scenario.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            cBandwidth = Convert.ToDouble(bag["Bandwidth (Mbps)"]) * 1024;
            cLatency =  Convert.ToDouble(bag["Latency (ms)"]);
            cAvailableBandwidth = Convert.ToDouble(bag["Usable Bandwidth (%)"]);

            if (cboScenario.Items.Count > 0)
            {
                getResponseTimes(cboScenario.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Opens the scenario editor on the current scenario. After OK, the list is rebuilt from
        /// settings and the previously shown scenario is selected again by its text.
        /// </summary>
        private void tbEditScenario_Click(object sender, System.EventArgs e)
        {
            string currText = cboScenario.Text;

            fPredictEdit dialog = new fPredictEdit(cboScenario.Text);
            DialogResult results = dialog.ShowDialog(this);

            if (results == DialogResult.OK)
            {
                // configureScenarios clears the list and selects the first entry, so the text has
                // to be put back afterwards.
                configureScenarios();
                cboScenario.Text = currText;
            }
        }

        /// <summary>
        /// Each column menu item passes its new Checked state, already flipped by CheckOnClick, on
        /// to setColumn with its grid column name.
        /// </summary>
        private void menuName_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "name", menuName.Checked);
        }
        private void menuResponse_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "response", menuResponse.Checked);
        }
        private void menuPDelay_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "pdelay", menuPDelay.Checked);
        }
        private void menuBDelay_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "bdelay", menuBDelay.Checked);
        }
        private void menuRDelay_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "rdelay", menuRDelay.Checked);
        }
        private void menuBandwidth_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "bandwidth", menuBandwidth.Checked);
        }
        private void menuLatency_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "latency", menuLatency.Checked);
        }
        private void menuUtilization_Click(object sender, System.EventArgs e)
        {
            setColumn("predict", "utilization", menuUtilization.Checked);
        }
        /// <summary>
        /// Saves the visibility choice first, then applies it to the grid. If saveColumn throws,
        /// the grid column is left unchanged and the error is shown.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Gives the column menu items the same resource captions as the grid headers and checks
        /// them from the saved "predict" column settings.
        /// </summary>
        private void configureMenu()
        {
            try
            {
                menuName.Text = resx.GetString("RES_0239");
                menuResponse.Text = resx.GetString("RES_0019");
                menuPDelay.Text = resx.GetString("RES_0240");
                menuBDelay.Text = resx.GetString("RES_0241");
                menuRDelay.Text = resx.GetString("RES_0242");
                menuBandwidth.Text = resx.GetString("RES_0243");
                menuLatency.Text = resx.GetString("RES_0244");
                menuUtilization.Text = resx.GetString("RES_0245");

                cSettings settings = new cSettings();
                using (DataSet ds = settings.loadColumns("predict"))
                {
                    DataTableReader tableReader;

                    tableReader = ds.CreateDataReader(new DataTable[] { ds.Tables["predict"] });

                    if (tableReader.HasRows)
                    {
                        while (tableReader.Read())
                        {
                            string s = tableReader.GetValue(0).ToString();
                            // Names that are not in the switch are ignored, and items without a
                            // saved row keep their current Checked state.
                            switch(s)
                            {
                                case "name":
                                    menuName.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "response":
                                    menuResponse.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "pdelay":
                                    menuPDelay.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "bdelay":
                                    menuBDelay.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "rdelay":
                                    menuRDelay.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "bandwidth":
                                    menuBandwidth.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "latency":
                                    menuLatency.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                                case "utilization":
                                    menuUtilization.Checked = Convert.ToBoolean(tableReader.GetValue(2));
                                    break;
                            }
                        }
                    }

                    tableReader.Close();
                }

                settings = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Image-only buttons get empty text and tooltips from resources; Reset and Export keep
        /// visible text labels.
        /// </summary>
        private void configureToolbar()
        {
            tbReset.Text = resx.GetString("RES_0246");
            tbReset.ToolTipText = resx.GetString("RES_0247");

            tbVertical.Text = "";
            tbVertical.ToolTipText = resx.GetString("RES_0121"); ;
            tbHorizontal.Text = "";
            tbHorizontal.ToolTipText = resx.GetString("RES_0122"); ;
            tb3D.Text = "";
            tb3D.ToolTipText = resx.GetString("RES_0123"); ;
            tbProperties.Text = "";
            tbProperties.ToolTipText = resx.GetString("RES_0147");
            tbExport.Text = resx.GetString("RES_0105");
            tbExport.ToolTipText = resx.GetString("RES_0248");
            tbClipboard.Text = "";
            tbClipboard.ToolTipText = resx.GetString("RES_0125"); ;
            tbPrint.Text = "";
            tbPrint.ToolTipText = resx.GetString("RES_0126"); ;
            tbColumns.Text = "";
            tbColumns.ToolTipText = resx.GetString("RES_0108");
        }

        /// <summary>
        /// Rates the slowest response in the grid. At most 5 sec is Excellent, at most 15 Good, at
        /// most 30 Average, and above that Poor; a maximum of 0 or less gives N/A. A largest
        /// response of 12.3 rates Good.
        /// </summary>
        private void getPerformanceRating()
        {
            // Row 0 is the header row, so at least one data row is needed; the "Current Speed" row
            // is included in the scan.
            if (gData.Rows.Count > 1)
            {
                double num = 0;
                for (int i = 1; i < gData.Rows.Count; i++)
                {
                    // Reads the formatted cell text and strips the " sec" suffix added by the
                    // column format before parsing it back to a number.
                    string val = gData.GetDataDisplay(i, "response").Replace(" sec", "");
                    if (Convert.ToDouble(val) > num)
                    {
                        num = Convert.ToDouble(val);
                    }
                }

                if (num <= 0)
                {
                    bag["Performance Rating"] = "N/A";
                }
                else if (num <= 5)
                {
                    bag["Performance Rating"] = "Excellent";
                }
                else if (num <= 15)
                {
                    bag["Performance Rating"] = "Good";
                }
                else if (num <= 30)
                {
                    bag["Performance Rating"] = "Average";
                }
                else
                {
                    bag["Performance Rating"] = "Poor";
                }

                propertyGrid1.Refresh();
            }
        }

        /// <summary>
        /// Raised when gData's bound data is refreshed. It updates the row count in the status
        /// label and recomputes the performance rating.
        /// </summary>
        private void gData_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            try
            {
                // The count covers every row of the response table, including "Current Speed", so
                // four connection rows show "5 Scenarios".
                status.Text = dv.Table.DefaultView.Count.ToString() + " Scenarios";
                getPerformanceRating();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the combo's Text, which matches the selected item in a drop-down list. Unlike the
        /// other handlers, this one has no try/catch around getResponseTimes.
        /// </summary>
        private void cboScenario_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            getResponseTimes(cboScenario.Text);
        }

        #endregion Local Events

        #region Other Code

        /// <summary>
        /// Disposes the designer component container when disposing; the base class then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the controls and wires every event handler used above. Controls are docked in
        /// reverse order of adding: the 2-pixel panels take the left, right and bottom edges, then
        /// toolbarMain and toolStrip1 stack at the top, and splitContainer1 fills the rest. That
        /// container holds the property grid under its header label on the left, and the chart
        /// above the read-only, row-select grid on the right.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uPredict));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.tbReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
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
            this.tbDataSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.tbColumns = new System.Windows.Forms.ToolStripSplitButton();
            this.menuName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResponse = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.menuBandwidth = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLatency = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUtilization = new System.Windows.Forms.ToolStripMenuItem();
            this.status = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cboSegment = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cboScenario = new System.Windows.Forms.ToolStripComboBox();
            this.tbEditScenario = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.gData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolbarMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 426);
            this.panel2.TabIndex = 21;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(699, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 426);
            this.panel3.TabIndex = 22;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(2, 424);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(697, 2);
            this.panel4.TabIndex = 23;
            // 
            // toolbarMain
            // 
            this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbReset,
            this.toolStripSeparator2,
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
            this.toolbarMain.Location = new System.Drawing.Point(2, 0);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.Size = new System.Drawing.Size(697, 25);
            this.toolbarMain.TabIndex = 24;
            this.toolbarMain.TabStop = true;
            // 
            // tbReset
            // 
            this.tbReset.Image = ((System.Drawing.Image)(resources.GetObject("tbReset.Image")));
            this.tbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbReset.Name = "tbReset";
            this.tbReset.Size = new System.Drawing.Size(66, 22);
            this.tbReset.Text = "tbReset";
            this.tbReset.Click += new System.EventHandler(this.tbReset_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            this.tbExport.Size = new System.Drawing.Size(71, 22);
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
            this.menuName,
            this.menuResponse,
            this.menuSpace01,
            this.menuPDelay,
            this.menuBDelay,
            this.menuRDelay,
            this.menuSpace02,
            this.menuBandwidth,
            this.menuLatency,
            this.menuUtilization});
            this.tbColumns.Image = ((System.Drawing.Image)(resources.GetObject("tbColumns.Image")));
            this.tbColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbColumns.Name = "tbColumns";
            this.tbColumns.Size = new System.Drawing.Size(32, 22);
            this.tbColumns.Click += new System.EventHandler(this.tbColumns_Click);
            // 
            // menuName
            // 
            this.menuName.CheckOnClick = true;
            this.menuName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuName.Name = "menuName";
            this.menuName.Size = new System.Drawing.Size(162, 22);
            this.menuName.Text = "menuName";
            this.menuName.Click += new System.EventHandler(this.menuName_Click);
            // 
            // menuResponse
            // 
            this.menuResponse.CheckOnClick = true;
            this.menuResponse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuResponse.Name = "menuResponse";
            this.menuResponse.Size = new System.Drawing.Size(162, 22);
            this.menuResponse.Text = "menuResponse";
            this.menuResponse.Click += new System.EventHandler(this.menuResponse_Click);
            // 
            // menuSpace01
            // 
            this.menuSpace01.Name = "menuSpace01";
            this.menuSpace01.Size = new System.Drawing.Size(159, 6);
            // 
            // menuPDelay
            // 
            this.menuPDelay.CheckOnClick = true;
            this.menuPDelay.Name = "menuPDelay";
            this.menuPDelay.Size = new System.Drawing.Size(162, 22);
            this.menuPDelay.Text = "menuPDelay";
            this.menuPDelay.Click += new System.EventHandler(this.menuPDelay_Click);
            // 
            // menuBDelay
            // 
            this.menuBDelay.CheckOnClick = true;
            this.menuBDelay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuBDelay.Name = "menuBDelay";
            this.menuBDelay.Size = new System.Drawing.Size(162, 22);
            this.menuBDelay.Text = "menuBDelay";
            this.menuBDelay.Click += new System.EventHandler(this.menuBDelay_Click);
            // 
            // menuRDelay
            // 
            this.menuRDelay.CheckOnClick = true;
            this.menuRDelay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuRDelay.Name = "menuRDelay";
            this.menuRDelay.Size = new System.Drawing.Size(162, 22);
            this.menuRDelay.Text = "menuRDelay";
            this.menuRDelay.Click += new System.EventHandler(this.menuRDelay_Click);
            // 
            // menuSpace02
            // 
            this.menuSpace02.Name = "menuSpace02";
            this.menuSpace02.Size = new System.Drawing.Size(159, 6);
            // 
            // menuBandwidth
            // 
            this.menuBandwidth.CheckOnClick = true;
            this.menuBandwidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuBandwidth.Name = "menuBandwidth";
            this.menuBandwidth.Size = new System.Drawing.Size(162, 22);
            this.menuBandwidth.Text = "menuBandwidth";
            this.menuBandwidth.Click += new System.EventHandler(this.menuBandwidth_Click);
            // 
            // menuLatency
            // 
            this.menuLatency.CheckOnClick = true;
            this.menuLatency.Name = "menuLatency";
            this.menuLatency.Size = new System.Drawing.Size(162, 22);
            this.menuLatency.Text = "menuLatency";
            this.menuLatency.Click += new System.EventHandler(this.menuLatency_Click);
            // 
            // menuUtilization
            // 
            this.menuUtilization.CheckOnClick = true;
            this.menuUtilization.Name = "menuUtilization";
            this.menuUtilization.Size = new System.Drawing.Size(162, 22);
            this.menuUtilization.Text = "menuUtilization";
            this.menuUtilization.Click += new System.EventHandler(this.menuUtilization_Click);
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(39, 22);
            this.status.Text = "Status";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.cboSegment,
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.cboScenario,
            this.tbEditScenario});
            this.toolStrip1.Location = new System.Drawing.Point(2, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(697, 25);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.TabStop = true;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(57, 22);
            this.toolStripLabel2.Text = "Segment:";
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(220, 25);
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(55, 22);
            this.toolStripLabel3.Text = "Scenario:";
            // 
            // cboScenario
            // 
            this.cboScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScenario.Name = "cboScenario";
            this.cboScenario.Size = new System.Drawing.Size(220, 25);
            this.cboScenario.SelectedIndexChanged += new System.EventHandler(this.cboScenario_SelectedIndexChanged);
            // 
            // tbEditScenario
            // 
            this.tbEditScenario.Image = ((System.Drawing.Image)(resources.GetObject("tbEditScenario.Image")));
            this.tbEditScenario.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditScenario.Name = "tbEditScenario";
            this.tbEditScenario.Size = new System.Drawing.Size(47, 22);
            this.tbEditScenario.Text = "Edit";
            this.tbEditScenario.Click += new System.EventHandler(this.tbEditScenario_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.propertyGrid1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(697, 374);
            this.splitContainer1.SplitterDistance = 206;
            this.splitContainer1.TabIndex = 26;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 20);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(206, 354);
            this.propertyGrid1.TabIndex = 1;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Highlight;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Performance Data";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.c1Chart1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gData);
            this.splitContainer2.Size = new System.Drawing.Size(487, 374);
            this.splitContainer2.SplitterDistance = 266;
            this.splitContainer2.TabIndex = 0;
            // 
            // c1Chart1
            // 
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.c1Chart1.Location = new System.Drawing.Point(0, 0);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(487, 266);
            this.c1Chart1.TabIndex = 138;
            this.c1Chart1.PaintPlotArea += new System.Windows.Forms.PaintEventHandler(this.c1Chart1_PaintPlotArea);
            this.c1Chart1.DoubleClick += new System.EventHandler(this.c1Chart1_DoubleClick);
            // 
            // gData
            // 
            this.gData.AllowEditing = false;
            this.gData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.gData.ColumnInfo = "8,0,0,0,0,85,Columns:";
            this.gData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gData.ExtendLastCol = true;
            this.gData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gData.Location = new System.Drawing.Point(0, 0);
            this.gData.Name = "gData";
            this.gData.Rows.DefaultSize = 17;
            this.gData.Rows.MinSize = 18;
            this.gData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gData.Size = new System.Drawing.Size(487, 104);
            this.gData.StyleInfo = resources.GetString("gData.StyleInfo");
            this.gData.TabIndex = 136;
            this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
            // 
            // uPredict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolbarMain);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "uPredict";
            this.Size = new System.Drawing.Size(701, 426);
            this.Load += new System.EventHandler(this.uPredict_Load);
            this.toolbarMain.ResumeLayout(false);
            this.toolbarMain.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
