/*
 * Lists the frames of one capture in a grid, bound to a DataView over a per-file frames table in
 * the shared dataset, and shows the selected frame's bytes below it as a hex dump or as text. Load
 * picks the view's base filter (an object's acknowledgement, a segment's two IP addresses, or
 * none), then lays out the grid, column menu and filter bar from saved settings. Row changes read
 * the frame's bytes from its file through cDecode and format them with ShowHex or ShowASCII. The
 * toolbar narrows the view with a user filter, toggles and persists column visibility, recolours
 * rows by protocol and exports the grid. The isLoading flag keeps the row and radio handlers idle
 * until the grid has first refreshed from the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;

using C1.Win.C1FlexGrid;

namespace DrareDor
{
    public partial class uDecode : UserControl
    {
        /// <summary>
        /// Prefix of the dataset table names: Load reads sFilename + "_frames" and, in segment
        /// mode, sFilename + "_segments".
        /// </summary>
        private string sFilename = null;
        /// <summary>
        /// Segment key looked up in the segments table; null means the whole capture is shown,
        /// unless isobject is set.
        /// </summary>
        private string sSegment = null;
        /// <summary>
        /// When true, the acknowledgement/frame filter is used and sSegment is ignored.
        /// </summary>
        private bool isobject = false;
        /// <summary>
        /// Acknowledgement value matched by the object filter; it is not read anywhere else.
        /// </summary>
        private uint ack;
        /// <summary>
        /// Frame number added to the object filter, so that one frame is listed even when it has no
        /// payload or another acknowledgement.
        /// </summary>
        private int reqframe;

        /// <summary>
        /// Source of every localized caption, message and filter-column name; tbApply and
        /// cboColumn_SelectedIndexChanged compare combo text against these same strings.
        /// </summary>
        private ResourceManager resx = Properties.Resources.ResourceManager;
        /// <summary>
        /// Shared instance whose dataset holds the frames and segments tables this control reads.
        /// </summary>
        private Singleton sconn = Singleton.GetSingleton();

        /// <summary>
        /// Starts true so that events raised while Load is still configuring controls neither save
        /// settings nor decode a frame; gFrames_AfterDataRefresh clears it.
        /// </summary>
        private Boolean isLoading = true;

        /// <summary>
        /// Replaced in Load by the filtered view; every later handler reads and filters this same
        /// instance, which is also the grid's data source.
        /// </summary>
        private DataView dv = new DataView();
        /// <summary>
        /// The row filter the view opens with: its segment or request, empty for the whole
        /// capture. A user's filter narrows it and never replaces it.
        /// </summary>
        private string baseFilter = "";

        /// <summary>
        /// Only stores the arguments; the view is built in uDecode_Load, so the dataset tables need
        /// to exist by the time the control loads, not when it is constructed.
        /// </summary>
        public uDecode(string filename, string segment, bool fromobject, uint acknowledgement, int requestframe)
        {
            sFilename = filename;
            sSegment = segment;
            isobject = fromobject;
            ack = acknowledgement;
            reqframe = requestframe;

            InitializeComponent();
            // Mono sizes a tool strip text box by its text; the minimum keeps the width its resources give.
            txtCriteria.Control.MinimumSize = new Size(((Size)new ComponentResourceManager(typeof(uDecode)).GetObject("txtCriteria.Size")).Width, 0);
        }

        /// <summary>
        /// The order matters: the view and baseFilter must exist before the grid is bound, the grid
        /// columns must be named by configGrid before configMenu and the filter use them, and the
        /// saved content mode is applied last.
        /// </summary>
        private void uDecode_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            lblContents.Text = resx.GetString("RES_0203");
            rbText.Text = resx.GetString("RES_0201");
            rbHex.Text = resx.GetString("RES_0202");

            // The filter bar stays hidden until tbFilter is checked.
            toolbarFilter.Visible = false;

            tbFilter.Text = resx.GetString("RES_0100");
            tbFilter.ToolTipText = resx.GetString("RES_0101");
            tbProtocol.Text = resx.GetString("RES_0103");
            tbProtocol.ToolTipText = resx.GetString("RES_0104");
            tbExport.Text = resx.GetString("RES_0105");
            tbExport.ToolTipText = resx.GetString("RES_0106");
            tbColumns.Text = null;
            tbColumns.ToolTipText = resx.GetString("RES_0108");
            tbApply.Text = resx.GetString("RES_0109");
            tbApply.ToolTipText = resx.GetString("RES_0110");
            lblFilter.Text = resx.GetString("RES_0111");

            // Redraw is off while the data source is swapped and the columns are configured, so
            // the grid paints once at the end.
            gFrames.AutoResize = false;
            gFrames.Redraw = false;
            if (isobject)
            {
                // Object mode: frames carrying payload with the given acknowledgement, plus the
                // requested frame. With ack 5 and reqframe 3 the filter is "(payload > 0 and
                // acknowledgement = 5) or (frame = 3)", sorted by frame.
                dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "(payload > 0 and acknowledgement = " + ack + ") or (frame = " + reqframe + ")", "frame", DataViewRowState.CurrentRows);
            }
            else
            {
                if (sSegment == null)
                {
                    // No segment: every frame of the capture, sorted by frame, and baseFilter ends
                    // up empty.
                    dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "", "frame", DataViewRowState.CurrentRows);
                }
                else
                {
                    // Finds the segment's rows; the quote escaping keeps a segment key containing
                    // ' inside one string literal.
                    DataView dvSegment = new DataView(sconn.ds.Tables[sFilename + "_segments"], "segment = '" + escapeFilter(sSegment) + "'", "ip1", DataViewRowState.CurrentRows);
                    string sIP1 = null, sIP2 = null;
                    // If several rows match, the values from the last row in ip1 order are kept.
                    // If none match, both stay null and concatenate as empty strings, so the frame
                    // filter compares against ''.
                    foreach (DataRowView row in dvSegment)
                    {
                        sIP1 = row["ip1"].ToString();
                        sIP2 = row["ip2"].ToString();
                    }
                    // Matches traffic in both directions between the two addresses, e.g. A to B
                    // and B to A.
                    dv = new DataView(sconn.ds.Tables[sFilename + "_frames"], "(source_ip = '" + sIP1 + "' and destination_ip = '" + sIP2 + "') or (source_ip = '" + sIP2 + "' and destination_ip = '" + sIP1 + "')", "frame", DataViewRowState.CurrentRows);
                    dvSegment = null; sIP1 = null; sIP2 = null;
                }
            }
            // Read back from the view rather than kept as a local string, so it holds exactly the
            // expression the view accepted; filter_Grid and tbFilter_Click rebuild from it.
            baseFilter = dv.RowFilter;
            gFrames.DataSource = dv;
            // configGrid names columns by position, so it has to run after the data source is set
            // and the grid has generated its columns.
            configGrid();
            gFrames.Redraw = true;

            configMenu();
            configFilter();

            // A stored value of 0 selects text; any other value selects hex. Setting Checked
            // raises the radio handlers, which do nothing while isLoading is still true.
            cSettings oSettings = new cSettings();
            if (oSettings.loadFrameContents() == 0)
            {
                rbText.Checked = true;
            }
            else
            {
                rbHex.Checked = true;
            }
            oSettings = null;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Decodes the newly selected row, but only once loading has finished; before then the row
        /// index may not point at bound data.
        /// </summary>
        private void gFrames_RowColChange(object sender, EventArgs e)
        {
            try
            {
                if (!isLoading)
                {
                    showPacket();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after the grid reloads from dv, including after the row filter changes. It updates
        /// the count, ends the loading phase, shows the current row's frame and reapplies the
        /// protocol colours, since reloaded rows lose their styles.
        /// </summary>
        private void gFrames_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            try
            {
                // The count comes from the view, so it reflects the base filter together with any
                // user filter.
                status.Text = string.Format(resx.GetString("RES_0200"), dv.Count);
                isLoading = false;
                showPacket();
                refreshColors();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fires on every change of rbText.Checked in either direction, writes 0 as the stored
        /// content mode and redraws the current frame.
        /// </summary>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!isLoading)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The setting is saved before the redraw, so the mode is stored even if
                    // decoding the frame fails.
                    cSettings oSettings = new cSettings();
                    oSettings.saveFrameContents(0);
                    oSettings = null;
                    showPacket();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counterpart of rbText_CheckedChanged: it writes 1 as the stored mode and redraws the
        /// current frame.
        /// </summary>
        private void rbHex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!isLoading)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    cSettings oSettings = new cSettings();
                    oSettings.saveFrameContents(1);
                    oSettings = null;
                    showPacket();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The column menu handlers pass the item's Checked state to setColumn under the "traffic"
        /// module, the same module configGrid and configMenu load.
        /// </summary>
        private void menuFrame_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, the item toggles Checked before raising Click, so Checked is
            // already the new visibility here.
            setColumn("traffic", "frame", menuFrame.Checked);
        }

        private void menuDescription_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "description", menuDescription.Checked);
        }

        private void menuProtocol_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "protocol", menuProtocol.Checked);
        }

        private void menuSecurity_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "security", menuSecurity.Checked);
        }

        private void menuSize_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "size", menuSize.Checked);
        }

        private void menuPayload_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "payload", menuPayload.Checked);
        }

        private void menuSourceName_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "source_name", menuSourceName.Checked);
        }

        private void menuSourceIP_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "source_ip", menuSourceIP.Checked);
        }

        private void menuSourcePort_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "source_port", menuSourcePort.Checked);
        }

        private void menuDestinationName_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "destination_name", menuDestinationName.Checked);
        }

        private void menuDestinationIP_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "destination_ip", menuDestinationIP.Checked);
        }

        private void menuDestinationPort_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "destination_port", menuDestinationPort.Checked);
        }

        private void menuStartTime_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "start_time", menuStartTime.Checked);
        }

        private void menuEndTime_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "end_time", menuEndTime.Checked);
        }

        private void menuDelay_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "delay", menuDelay.Checked);
        }

        private void menuSequence_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "sequence", menuSequence.Checked);
        }

        private void menuAcknowledgement_Click(object sender, EventArgs e)
        {
            setColumn("traffic", "acknowledgement", menuAcknowledgement.Checked);
        }

        private void tbFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is toggled by hand. Checking shows the filter bar, and unchecking
                // hides it and restores the view's own filter.
                if (tbFilter.CheckState == CheckState.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Removing the user filter puts back only the base filter, so the segment or
                    // object restriction still holds; the filter bar's fields keep their values.
                    dv.RowFilter = baseFilter;
                    tbFilter.CheckState = CheckState.Unchecked;
                    toolbarFilter.Visible = false;
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    tbFilter.CheckState = CheckState.Checked;
                    toolbarFilter.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the colour dialog modally and then repaints the rows, so colour changes made in
        /// the dialog show up as soon as it closes.
        /// </summary>
        private void tbProtocol_Click(object sender, EventArgs e)
        {
            fColor oColor = new fColor();
            oColor.ShowDialog(this);
            // refreshColors reloads the colours from settings each time it is called, so nothing
            // cached here needs clearing.
            refreshColors(); 
        }

        /// <summary>
        /// Exports the grid as currently shown, including the header row, in a format chosen from
        /// the typed file extension.
        /// </summary>
        private void tbExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfdSave = new SaveFileDialog();
                sfdSave.Title = resx.GetString("RES_0106");
                // Each filter entry is a display label followed by its pattern, separated by "|";
                // index 1 (the first entry) is selected by default.
                sfdSave.Filter = "Microsoft Excel (*.xls)|*.xls|Comma Separated (*.csv)|*.csv|Tab Deliminated (*.txt)|*.txt";
                sfdSave.FilterIndex = 1;
                if (sfdSave.ShowDialog() == DialogResult.OK)
                {
                    // Lets the closed dialog's area repaint before a possibly slow save.
                    Application.DoEvents();
                    // The format follows the file name's extension, not the filter index the user
                    // picked; uppercasing makes ".csv" and ".CSV" both match.
                    switch (System.IO.Path.GetExtension(sfdSave.FileName).ToUpper())
                    {
                        case ".XLS":
                            Cursor.Current = Cursors.WaitCursor;
                            // IncludeFixedCells writes the caption row as well, so the file has
                            // column headings.
                            gFrames.SaveGrid(sfdSave.FileName, FileFormatEnum.Excel, FileFlags.IncludeFixedCells);
                            break;
                        case ".CSV":
                            Cursor.Current = Cursors.WaitCursor;
                            gFrames.SaveGrid(sfdSave.FileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells);
                            break;
                        case ".TXT":
                            Cursor.Current = Cursors.WaitCursor;
                            gFrames.SaveGrid(sfdSave.FileName, FileFormatEnum.TextTab, FileFlags.IncludeFixedCells);
                            break;
                        default:
                            // Any other extension is refused with a message, and the return skips
                            // the success message.
                            MessageBox.Show(resx.GetString("RES_0269"), resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                    }
                    MessageBox.Show(string.Format(resx.GetString("RES_0204"), sfdSave.FileName), resx.GetString("RES_0112"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a DataView filter expression from the selected column, operator and text, then
        /// passes it to filter_Grid, which combines it with the base filter. Columns are identified
        /// by comparing the combo text with the same localized strings configFilter added, and
        /// every entry in that list has a branch here.
        /// </summary>
        private void tbApply_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty criterion is reported and nothing is filtered; the current filter stays
                // in place.
                if (txtCriteria.Text.Length < 1)
                {
                    MessageBox.Show(resx.GetString("RES_0119"), resx.GetString("RES_0120"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string criteria = "";
                // Numeric columns put the operator text straight into the expression. For frame, "
                // >= " and 10 give "frame  >=  10"; the extra spaces are harmless in a DataView
                // expression.
                if (cboColumn.Text == resx.GetString("RES_0205"))
                {
                    // IsNumeric already shows its own message on failure, so this branch only
                    // returns. Text such as "1.5" or "1,000" passes IsNumeric, but Convert.ToInt32
                    // then throws and the catch below shows the error.
                    if (IsNumeric(txtCriteria.Text)) { criteria = "frame " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0206"))
                {
                    // Description is only ever searched by substring, so the operator is not read;
                    // "GET" becomes "description like '%GET%'".
                    criteria = "description like '%" + escapeFilter(txtCriteria.Text) + "%'";
                }
                else if (cboColumn.Text == resx.GetString("RES_0103"))
                {
                    // For text columns, index 0 is " = " (an exact match) and index 1 is "
                    // contains " (a like match), as cboColumn_SelectedIndexChanged builds the
                    // list.
                    if (cboOperator.SelectedIndex == 0)
                    {
                        criteria = "protocol = '" + escapeFilter(txtCriteria.Text) + "'";
                    }
                    else
                    {
                        criteria = "protocol like '%" + escapeFilter(txtCriteria.Text) + "%'";
                    }
                }
                else if (cboColumn.Text == resx.GetString("RES_0219"))
                {
                    // The date is only checked for being parseable; the escaped text itself, not
                    // the parsed value, is compared with start_time as a quoted literal.
                    if (IsDate(txtCriteria.Text)) { criteria = "start_time " + cboOperator.Text + " '" + escapeFilter(txtCriteria.Text) + "'"; } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0207"))
                {
                    if (IsNumeric(txtCriteria.Text)) { criteria = "delay " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0209"))
                {
                    if (IsNumeric(txtCriteria.Text)) { criteria = "size " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0210"))
                {
                    if (IsNumeric(txtCriteria.Text)) { criteria = "payload " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0213"))
                {
                    if (cboOperator.SelectedIndex == 0)
                    {
                        criteria = "source_name = '" + escapeFilter(txtCriteria.Text) + "'";
                    }
                    else
                    {
                        criteria = "source_name like '%" + escapeFilter(txtCriteria.Text) + "%'";
                    }
                }
                else if (cboColumn.Text == resx.GetString("RES_0211"))
                {
                    if (cboOperator.SelectedIndex == 0)
                    {
                        criteria = "source_ip = '" + escapeFilter(txtCriteria.Text) + "'";
                    }
                    else
                    {
                        criteria = "source_ip like '%" + escapeFilter(txtCriteria.Text) + "%'";
                    }
                }
                else if (cboColumn.Text == resx.GetString("RES_0212"))
                {
                    if (IsNumeric(txtCriteria.Text)) { criteria = "source_port " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0216"))
                {
                    if (cboOperator.SelectedIndex == 0)
                    {
                        criteria = "destination_name = '" + escapeFilter(txtCriteria.Text) + "'";
                    }
                    else
                    {
                        criteria = "destination_name like '%" + escapeFilter(txtCriteria.Text) + "%'";
                    }
                }
                else if (cboColumn.Text == resx.GetString("RES_0214"))
                {
                    if (cboOperator.SelectedIndex == 0)
                    {
                        criteria = "destination_ip = '" + escapeFilter(txtCriteria.Text) + "'";
                    }
                    else
                    {
                        criteria = "destination_ip like '%" + escapeFilter(txtCriteria.Text) + "%'";
                    }
                }
                else if (cboColumn.Text == resx.GetString("RES_0215"))
                {
                    if (IsNumeric(txtCriteria.Text)) { criteria = "destination_port " + cboOperator.Text + " " + Convert.ToInt32(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0113"))
                {
                    // Sequence and acknowledgement use Int64 because their values can exceed
                    // Int32, e.g. 3000000000.
                    if (IsNumeric(txtCriteria.Text)) { criteria = "sequence " + cboOperator.Text + " " + Convert.ToInt64(txtCriteria.Text); } else { return; }
                }
                else if (cboColumn.Text == resx.GetString("RES_0114"))
                {
                    if (IsNumeric(txtCriteria.Text)) { criteria = "acknowledgement " + cboOperator.Text + " " + Convert.ToInt64(txtCriteria.Text); } else { return; }
                }
                // Each apply replaces the previous user filter rather than adding to it, because
                // filter_Grid always starts again from baseFilter.
                filter_Grid(criteria);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clicking the split button's main part opens the same drop-down as its arrow.
        /// </summary>
        private void tbColumns_ButtonClick(object sender, EventArgs e)
        {
            tbColumns.ShowDropDown();
        }

        /// <summary>
        /// Doubles single quotes so a value stays a single string literal in a DataView expression:
        /// O'Neil becomes O''Neil. Null stays null.
        /// </summary>
        private static string escapeFilter(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets every data row's style, then applies each saved protocol colour to the rows whose
        /// displayed protocol equals that colour's name.
        /// </summary>
        private void refreshColors()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Row 0 is the header row, so the reset starts at 1; rows with no matching colour
                // keep the grid's first style.
                for (int i = 1; i <= gFrames.Rows.Count - 1; i++)
                {
                    gFrames.Rows[i].Style = gFrames.Styles[0];
                }

                cSettings oSettings = new cSettings();
                using (var dsSource = oSettings.loadColors())
                {
                    // Column 0 of the colours table is the protocol name and column 1 is an ARGB
                    // integer.
                    System.Data.DataTableReader reader = dsSource.CreateDataReader(dsSource.Tables["colors"]);
                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            gFrames.Styles.Add(reader.GetValue(0).ToString());
                            // FromArgb takes the packed 32-bit value; for example -65536, which is
                            // 0xFFFF0000, is opaque red.
                            gFrames.Styles[reader.GetValue(0).ToString()].BackColor = Color.FromArgb(Convert.ToInt32(reader.GetValue(1).ToString()));
                            for (int ctr = 1; ctr <= gFrames.Rows.Count - 1; ctr++)
                            {
                                // Compares the displayed text exactly, so the protocol name stored
                                // with the colour must match the grid text, case included. Each
                                // colour scans every row, so the cost is rows times colours.
                                if (gFrames.GetDataDisplay(ctr, "protocol") == reader.GetValue(0).ToString())
                                {
                                    gFrames.Rows[ctr].Style = gFrames.Styles[reader.GetValue(0).ToString()];
                                }
                            }
                        }
                    }
                    reader.Close();
                }
                oSettings = null;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Combines the base filter with the user's criterion. Both sides are wrapped in
        /// parentheses because a base filter may contain "or": with base "(a) or (b)" and criterion
        /// "size &gt;= 100" the result is "((a) or (b)) and (size &gt;= 100)", whereas without them
        /// the "and" would bind only to (b).
        /// </summary>
        private void filter_Grid(string criteria)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dv.RowStateFilter = DataViewRowState.CurrentRows;
                // With an empty base filter the criterion is used on its own.
                dv.RowFilter = baseFilter.Length > 0 ? "(" + baseFilter + ") and (" + criteria + ")" : criteria;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the current row's frame in the mode the radio buttons select; an empty view clears
        /// the text box.
        /// </summary>
        private void showPacket()
        {
            if (dv.Count > 0)
            {
                cDecode oDecode = new cDecode();
                // Each row carries the name of the file it came from, which cDecode maps to a
                // path.
                string filepath = oDecode.getPath((string)gFrames.GetData(gFrames.Row, "filename"));
                oDecode = null;
                // The casts unbox, so contentOffset must be stored as ulong and contentSize as
                // uint, or an InvalidCastException is thrown. The bytes at that offset and size
                // become a hex string that both display modes take apart again.
                string hex = cDecode.ToHexString(cDecode.GetFrameData(filepath, (ulong)gFrames.GetData(gFrames.Row, "contentOffset"), (uint)gFrames.GetData(gFrames.Row, "contentSize")));
                if (rbHex.Checked == true)
                {
                    txtContent.Text = ShowHex(hex);
                    // The monospaced font keeps the hex dump's columns aligned.
                    // Convert.ToUInt32(8.25) rounds to 8, so the font size is 8.
                    txtContent.Font = new Font("Courier New", Convert.ToUInt32(8.25));
                }
                else
                {
                    // The text mode also needs the row's protocol, size and payload, because
                    // ShowASCII trims header characters for HTTP frames.
                    txtContent.Text = ShowASCII(hex, gFrames.GetDataDisplay(gFrames.Row, "protocol"), Convert.ToInt32(gFrames.GetDataDisplay(gFrames.Row, "size")), Convert.ToInt32(gFrames.GetDataDisplay(gFrames.Row, "payload")));
                    txtContent.Font = new Font("Microsoft Sans Serif", Convert.ToUInt32(8.25));
                }
            }
            else
            {
                txtContent.Text = null;
            }
        }

        /// <summary>
        /// Turns a hex string back into characters, two hex digits per byte, and for HTTP frames
        /// cuts away the characters before the payload. Any exception returns whatever text has
        /// been built, so a bad input gives partial or empty text rather than an error.
        /// </summary>
        public string ShowASCII(string sHexString, string sProtocol, int iSize, int iPayload)
        {
            System.Text.StringBuilder sbRet = new System.Text.StringBuilder();
            int iStrLen = 0;
            try
            {
                sHexString.Trim();
                iStrLen = sHexString.Length;
                byte c = 0;
                // An odd-length string makes the last Substring throw, leaving the text up to the
                // previous byte.
                for (int i = 0; i < iStrLen; i += 2)
                {
                    c = Convert.ToByte(sHexString.Substring(i, 2), 16);
                    // Tab, CR, LF and printable ASCII 32 to 126 are kept; every other byte becomes
                    // '.'. So "48000A" gives "H" + "." + a line feed.
                    if (c == 9 || c == 13 || c == 10 || (c >= 32 && c <= 126))
                    {
                        sbRet.Append((char)c);
                    }
                    else
                    {
                        sbRet.Append('.');
                    }
                }
                // Exact, case-sensitive match on the grid's protocol text.
                if (sProtocol == "HTTP")
                {
                    int iExtra = 0;
                    // When the first byte is 02, every offset below is shifted by 50 bytes.
                    if (sHexString.Substring(0, 2) == "02")
                    {
                        iExtra = 50;
                    }
                    // Reads one byte: hex position 46 + 2 × iExtra, i.e. byte 23 without the shift
                    // or byte 73 with it.
                    switch (sHexString.Substring(46 + iExtra * 2, 2))
                    {
                        case "32":
                            // With size 100, payload 40 and no shift this removes 100 − 42 = 58
                            // leading characters, then the last 17.
                            sbRet = sbRet.Remove(0, (iSize - (iPayload + 2)) + iExtra);
                            sbRet = sbRet.Remove(sbRet.Length - 17, 17);
                            break;
                        default:
                            // With size 100, payload 40 and no shift this removes 60 + 14 = 74
                            // leading characters. If the count exceeds the text length, Remove
                            // throws and the catch returns the text as built.
                            sbRet = sbRet.Remove(0, ((iSize - iPayload) + iExtra) + 14);
                            break;
                    }
                }
                return sbRet.ToString();
            }
            catch (Exception)
            {
                return sbRet.ToString();
            }
        }

        /// <summary>
        /// Formats the hex string as a dump of 16 bytes per line, each line starting with a
        /// six-digit hex offset and a tab, with each byte followed by a space. For 20 bytes, the
        /// first line starts "000000" and holds 16 bytes, and the second starts "000010" and holds
        /// 4.
        /// </summary>
        public string ShowHex(string sHexString)
        {
            int iStrLen = sHexString.Length;
            //Size of line to print
            int iLenOfLine = 16;
            string sCharSep = " ";
            System.Text.StringBuilder sbRet = new System.Text.StringBuilder();
            bool bNeedOfs = true;
            try
            {
                for (int i = 0; i < iStrLen; i += 2)
                {
                    // The position i counts hex characters, so a new line starts every 32
                    // characters, i.e. every 16 bytes.
                    if ((i % (iLenOfLine * 2)) == 0 && i != 0)
                    {
                        sbRet.Append("\r\n");
                        bNeedOfs = true;
                    }
                    if (bNeedOfs == true)
                    {
                        // The offset is left-padded to six digits by removing as many zeros as the
                        // hex offset has digits: byte 16 is "10", giving "0000" + "10". An offset
                        // needing seven digits makes Remove throw.
                        string sOfs = "000000";
                        Int64 iOfs = i / 2;
                        string sHex = Convert.ToString(iOfs, 16);
                        sOfs = sOfs.Remove(sOfs.Length - sHex.Length, sHex.Length);
                        sOfs += sHex;
                        sbRet.Append(sOfs + '\t');
                        bNeedOfs = false;
                    }
                    sbRet.Append(sHexString.Substring(i, 2) + sCharSep);
                }
            }
            catch (Exception)
            {
                // The fixed message is returned only when nothing was formatted; otherwise the
                // partial dump is returned.
                if (sbRet.ToString() == "")
                {
                    return "There was an error parsing string.";
                }
            }
            return sbRet.ToString();
        }

        /// <summary>
        /// Sets the operator list first and then the columns; selecting column 0 raises
        /// cboColumn_SelectedIndexChanged, which rebuilds the operator list for that column.
        /// </summary>
        private void configFilter()
        {
            cboOperator.Items.Add(" = ");
            cboOperator.Items.Add(" <> ");
            cboOperator.Items.Add(" <= ");
            cboOperator.Items.Add(" >= ");
            cboOperator.SelectedIndex = 0;
            // The order and text of these entries must match the branches in tbApply_Click, which
            // identifies the column by its text.
            cboColumn.Items.Add(resx.GetString("RES_0205"));
            cboColumn.Items.Add(resx.GetString("RES_0206"));
            cboColumn.Items.Add(resx.GetString("RES_0103"));
            cboColumn.Items.Add(resx.GetString("RES_0219"));
            cboColumn.Items.Add(resx.GetString("RES_0207"));
            cboColumn.Items.Add(resx.GetString("RES_0209"));
            cboColumn.Items.Add(resx.GetString("RES_0210"));
            cboColumn.Items.Add(resx.GetString("RES_0213"));
            cboColumn.Items.Add(resx.GetString("RES_0211"));
            cboColumn.Items.Add(resx.GetString("RES_0212"));
            cboColumn.Items.Add(resx.GetString("RES_0216"));
            cboColumn.Items.Add(resx.GetString("RES_0214"));
            cboColumn.Items.Add(resx.GetString("RES_0215"));
            cboColumn.Items.Add(resx.GetString("RES_0113"));
            cboColumn.Items.Add(resx.GetString("RES_0114"));
            cboColumn.SelectedIndex = 0;
        }

        /// <summary>
        /// Encodes the text as ASCII and concatenates each byte in uppercase hex without padding:
        /// "Hi" gives "4869", but a byte below 16 gives one digit (10 gives "A"). Characters
        /// outside ASCII become '?', i.e. "3F".
        /// </summary>
        private string search_Hex(string criteria)
        {
            string Hex_String = "";
            byte[] Char_Array = Encoding.ASCII.GetBytes(criteria);
            foreach (var m in Char_Array)
            {
                Hex_String += System.Convert.ToString(m, 16).ToUpper();
            }
            return Hex_String;
        }

        /// <summary>
        /// Names the bound columns by position, sets captions, widths, formats and alignment, and
        /// then applies the saved order and visibility. Any exception is shown and the rest of the
        /// setup is skipped.
        /// </summary>
        private void configGrid()
        {
            try
            {
                // Positional naming assumes the frames table has exactly these columns in this
                // order; every later lookup by name, in this class and in showPacket, depends on
                // it.
                gFrames.Cols[0].Name = "filename";
                gFrames.Cols[1].Name = "frame";
                gFrames.Cols[2].Name = "start_time";
                gFrames.Cols[3].Name = "end_time";
                gFrames.Cols[4].Name = "delay";
                gFrames.Cols[5].Name = "size";
                gFrames.Cols[6].Name = "payload";
                gFrames.Cols[7].Name = "security";
                gFrames.Cols[8].Name = "protocol";
                gFrames.Cols[9].Name = "source_name";
                gFrames.Cols[10].Name = "source_ip";
                gFrames.Cols[11].Name = "source_port";
                gFrames.Cols[12].Name = "destination_name";
                gFrames.Cols[13].Name = "destination_ip";
                gFrames.Cols[14].Name = "destination_port";
                gFrames.Cols[15].Name = "sequence";
                gFrames.Cols[16].Name = "acknowledgement";
                gFrames.Cols[17].Name = "description";
                gFrames.Cols[18].Name = "contentOffset";
                gFrames.Cols[19].Name = "contentSize";

                gFrames.Cols["filename"].Caption = resx.GetString("RES_0076");
                gFrames.Cols["frame"].Caption = resx.GetString("RES_0205");
                gFrames.Cols["description"].Caption = resx.GetString("RES_0206");
                gFrames.Cols["protocol"].Caption = resx.GetString("RES_0103");
                gFrames.Cols["start_time"].Caption = resx.GetString("RES_0127");
                gFrames.Cols["end_time"].Caption = resx.GetString("RES_0128");
                gFrames.Cols["delay"].Caption = resx.GetString("RES_0220");
                gFrames.Cols["security"].Caption = resx.GetString("RES_0208");
                gFrames.Cols["size"].Caption = resx.GetString("RES_0209");
                gFrames.Cols["payload"].Caption = resx.GetString("RES_0210");
                gFrames.Cols["source_name"].Caption = resx.GetString("RES_0213");
                gFrames.Cols["source_ip"].Caption = resx.GetString("RES_0211");
                gFrames.Cols["source_port"].Caption = resx.GetString("RES_0222");
                gFrames.Cols["destination_name"].Caption = resx.GetString("RES_0216");
                gFrames.Cols["destination_ip"].Caption = resx.GetString("RES_0214");
                gFrames.Cols["destination_port"].Caption = resx.GetString("RES_0223");
                gFrames.Cols["sequence"].Caption = resx.GetString("RES_0113");
                gFrames.Cols["acknowledgement"].Caption = resx.GetString("RES_0114");

                gFrames.Cols["frame"].Width = 60;
                gFrames.Cols["start_time"].Width = 170;
                // Times are shown on a 12-hour clock with milliseconds and an AM/PM designator.
                gFrames.Cols["start_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
                gFrames.Cols["end_time"].Width = 170;
                gFrames.Cols["end_time"].Format = "dd-MMM-yyyy hh:mm:ss.fff tt";
                gFrames.Cols["delay"].Width = 60;
                gFrames.Cols["protocol"].Width = 60;
                gFrames.Cols["security"].Width = 50;
                gFrames.Cols["size"].Width = 50;
                gFrames.Cols["payload"].Width = 50;
                gFrames.Cols["source_name"].Width = 150;
                gFrames.Cols["source_ip"].Width = 100;
                gFrames.Cols["source_port"].Width = 50;
                gFrames.Cols["destination_name"].Width = 150;
                gFrames.Cols["destination_ip"].Width = 100;
                gFrames.Cols["destination_port"].Width = 50;
                gFrames.Cols["description"].Width = 200;
                gFrames.Cols["description"].TextAlign = TextAlignEnum.LeftCenter;
                gFrames.Cols["sequence"].Width = 100;
                gFrames.Cols["acknowledgement"].Width = 100;

                gFrames.Cols["frame"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["description"].TextAlign = TextAlignEnum.LeftCenter;
                gFrames.Cols["protocol"].TextAlign = TextAlignEnum.LeftCenter;
                gFrames.Cols["security"].TextAlign = TextAlignEnum.CenterCenter;
                gFrames.Cols["size"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["payload"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["source_ip"].TextAlign = TextAlignEnum.LeftCenter;
                gFrames.Cols["source_port"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["destination_ip"].TextAlign = TextAlignEnum.LeftCenter;
                gFrames.Cols["destination_port"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["start_time"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["end_time"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["delay"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["sequence"].TextAlign = TextAlignEnum.RightCenter;
                gFrames.Cols["acknowledgement"].TextAlign = TextAlignEnum.RightCenter;

                // Each saved row holds a column name, a target position and a visibility flag.
                cSettings oSettings = new cSettings();

                using (var dsSource = oSettings.loadColumns("traffic"))
                {
                    System.Data.DataTableReader reader = dsSource.CreateDataReader(dsSource.Tables["traffic"]);
                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            // Columns are found by name, so they can still be located after
                            // earlier moves have shifted positions; the rows are applied in the
                            // order the settings return them.
                            gFrames.Cols[reader.GetValue(0).ToString()].Move(Convert.ToInt16(reader.GetValue(1)));
                            gFrames.Cols[reader.GetValue(0).ToString()].Visible = Convert.ToBoolean(reader.GetValue(2));
                        }
                    }
                    reader.Close();
                }
                oSettings = null;

                // In the security column, values 16 and 116 show image 5 of the toolbar list
                // instead of the number, centred in the cell.
                Hashtable oHashtable = new Hashtable();
                oHashtable.Add(16, iToolbar.Images[5]);
                oHashtable.Add(116, iToolbar.Images[5]);
                gFrames.Cols["security"].ImageMap = oHashtable;
                gFrames.Cols["security"].ImageAndText = false;
                gFrames.Cols["security"].ImageAlign = ImageAlignEnum.CenterCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the column menu captions and then checks each item from the saved visibility, so
        /// the menu agrees with what configGrid did to the grid.
        /// </summary>
        private void configMenu()
        {
            try
            {
                menuFrame.Text = resx.GetString("RES_0205");
                menuDescription.Text = resx.GetString("RES_0206");
                menuProtocol.Text = resx.GetString("RES_0103");
                menuDelay.Text = resx.GetString("RES_0207");
                menuSecurity.Text = resx.GetString("RES_0208");
                menuSize.Text = resx.GetString("RES_0209");
                menuPayload.Text = resx.GetString("RES_0210");
                menuSource.Text = resx.GetString("RES_0217");
                menuSourceName.Text = resx.GetString("RES_0213");
                menuSourceIP.Text = resx.GetString("RES_0211");
                menuSourcePort.Text = resx.GetString("RES_0212");
                menuDestination.Text = resx.GetString("RES_0218");
                menuDestinationName.Text = resx.GetString("RES_0216");
                menuDestinationIP.Text = resx.GetString("RES_0214");
                menuDestinationPort.Text = resx.GetString("RES_0215");
                menuArrivalTime.Text = resx.GetString("RES_0219");
                menuStartTime.Text = resx.GetString("RES_0127");
                menuEndTime.Text = resx.GetString("RES_0128");
                menuSequence.Text = resx.GetString("RES_0113");
                menuAcknowledgement.Text = resx.GetString("RES_0114");

                // Reads the same "traffic" settings as configGrid; setting Checked in code does
                // not raise Click, so nothing is saved again here.
                cSettings oSettings = new cSettings();

                using (var dsSource = oSettings.loadColumns("traffic"))
                {
                    using (System.Data.DataTableReader reader = dsSource.CreateDataReader(dsSource.Tables["traffic"]))
                    {
                        if (reader.HasRows == true)
                        {
                            while (reader.Read())
                            {
                                string column = reader.GetValue(0).ToString();
                                // Saved names with no matching menu item are ignored, and items
                                // with no saved row keep their designer state.
                                switch (column)
                                {
                                    case "frame":
                                        menuFrame.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "description":
                                        menuDescription.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "protocol":
                                        menuProtocol.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "delay":
                                        menuDelay.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "security":
                                        menuSecurity.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "size":
                                        menuSize.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "payload":
                                        menuPayload.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "source_name":
                                        menuSourceName.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "source_ip":
                                        menuSourceIP.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "source_port":
                                        menuSourcePort.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "destination_name":
                                        menuDestinationName.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "destination_ip":
                                        menuDestinationIP.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "destination_port":
                                        menuDestinationPort.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "start_time":
                                        menuStartTime.Checked = Convert.ToBoolean(reader.GetValue(2));
                                        break;
                                    case "end_time":
                                        menuEndTime.Checked = Convert.ToBoolean(reader.GetValue(2));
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
                    }
                }
                oSettings = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves first and then changes the grid, so if saving throws, the column keeps its current
        /// visibility and the error is shown.
        /// </summary>
        private void setColumn(string module, string column, bool visible)
        {
            try
            {
                cSettings oSettings = new cSettings();
                oSettings.saveColumn(module, column, visible);
                gFrames.Cols[column].Visible = visible;
                oSettings = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns whether the text parses as a number; on failure it shows its own message, so
        /// callers simply return.
        /// </summary>
        private bool IsNumeric(object expression)
        {
            try
            {
                // If expression is not numeric, return false.
                double number;
                // NumberStyles.Any with invariant formatting accepts forms such as "1,000", "1e3"
                // and "(5)", which the later Convert.ToInt32 or ToInt64 in tbApply_Click can still
                // reject.
                if (double.TryParse(Convert.ToString(expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out number))
                { return true; }
                else
                {
                    MessageBox.Show(resx.GetString("RES_0115"), resx.GetString("RES_0116"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Same pattern as IsNumeric: parsing uses invariant culture, and it shows its own message
        /// when the text is not a date.
        /// </summary>
        private bool IsDate(object expression)
        {
            try { 
                DateTime date;
                if (DateTime.TryParse(Convert.ToString(expression), System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out date))
                { return true; }
                else
                {
                    MessageBox.Show(resx.GetString("RES_0117"), resx.GetString("RES_0118"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Rebuilds the operator list for the chosen column: name and address columns offer " = "
        /// and " contains ", description only " contains ", and the rest the four comparisons.
        /// </summary>
        private void cboColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboOperator.Items.Clear();
            if (cboColumn.Text == resx.GetString("RES_0221"))
            {
                cboOperator.Items.Add(" contains ");
            }
            else if (cboColumn.Text == resx.GetString("RES_0206"))
            {
                cboOperator.Items.Add(" contains ");
            }
            else if (cboColumn.Text == resx.GetString("RES_0103"))
            {
                cboOperator.Items.Add(" = ");
                cboOperator.Items.Add(" contains ");
            }
            else if (cboColumn.Text == resx.GetString("RES_0213"))
            {
                cboOperator.Items.Add(" = ");
                cboOperator.Items.Add(" contains ");
            }
            else if (cboColumn.Text == resx.GetString("RES_0211"))
            {
                cboOperator.Items.Add(" = ");
                cboOperator.Items.Add(" contains ");
            }
            else if (cboColumn.Text == resx.GetString("RES_0216"))
            {
                cboOperator.Items.Add(" = ");
                cboOperator.Items.Add(" contains ");
            }
            else if (cboColumn.Text == resx.GetString("RES_0214"))
            {
                cboOperator.Items.Add(" = ");
                cboOperator.Items.Add(" contains ");
            }
            else
            {
                cboOperator.Items.Add(" = ");
                cboOperator.Items.Add(" <> ");
                cboOperator.Items.Add(" <= ");
                cboOperator.Items.Add(" >= ");
            }
            // Index 0 is the exact-match entry wherever " = " is offered, which is what
            // tbApply_Click tests with SelectedIndex == 0.
            cboOperator.SelectedIndex = 0;
        }
    }
}
