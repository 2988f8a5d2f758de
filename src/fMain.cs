/*
 * Reads .cap, .pcap and .dmp capture files into the shared dataset held by the Singleton, lists
 * each imported file and its segments in a tree, and opens analysis, report, help and web views as
 * tabbed documents for the selected node. Imports from the Open dialog and from drag and drop both
 * hand their file list to decodeFiles on a background thread. That thread reports progress through
 * the status bar by marshalling each update to the UI thread. Every change of the progress label
 * rebuilds the tree from the dataset tables whose names end in "_segments", so the tree follows an
 * import while it runs. Views read the selection through selected_Filename and selected_Segment
 * after checkSegment confirms that a capture is loaded, and window bounds, decode-as ports and the
 * log option persist through cSettings.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using DrareDor.Properties;

namespace DrareDor
{
    public partial class fMain : Form
    {
        /// <summary>
        /// The most recent import thread. Each new import keeps the old value and joins it before
        /// it starts its own work, so imports run one after another in the order they were
        /// requested. Only the UI thread reads or replaces this field.
        /// </summary>
        Thread secondThread;
        /// <summary>
        /// Resource table for every caption, title and message the window shows. Entries are looked
        /// up by key at the moment they are displayed.
        /// </summary>
        ResourceManager resx = Resources.ResourceManager;
        
        /// This delegate enables asynchronous calls for setting
        /// the text property on a Panel control.
        private delegate void SetProgressCallback(bool visible);
        /// <summary>
        /// Lets SetProgressText and SetStatusText call themselves again through Invoke when they
        /// are reached from the import thread.
        /// </summary>
        private delegate void SetTextCallback(string text);
        private delegate void SetThreadCallback();

        //# Utility singleton
        Singleton sconn = Singleton.GetSingleton();

        //# Constructor
        public fMain()
        {
            // Must run before InitializeComponent, because visual styles apply only to controls
            // created after they are enabled.
            Application.EnableVisualStyles();
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, before the window is first shown, and the order of its steps matters.
        /// Captions are set first. The two paths are stored on the Singleton before any settings
        /// are read, because the "start" section deletes a file under userPath. Window bounds,
        /// decode-as ports and the log flag are then restored. The welcome tab opens, and
        /// checkLicense replaces the title that localize_UI set. The form stays hidden behind a
        /// wait cursor throughout. Each loadSettings call reports its own errors, so one failed
        /// section does not stop the next.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            try
            {
                //## Set UI
                Visible = false;
                Cursor.Current = Cursors.WaitCursor;
                localize_UI();
                //## Load
                sconn.userPath = Application.UserAppDataPath;
                sconn.appPath = Application.StartupPath;
                loadSettings("start");
                loadSettings("window");
                loadSettings("decodeas");
                loadSettings("misc");
                //## Open Welcom Message
                tab_Welcome();
                //## Check License
                checkLicense();
                //## Reset UI
                Visible = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves position, size and splitter distance on every close, so loadSettings("window")
            // restores them on the next start. A minimized window saves the bounds it restores to.
            cSettings settings = new cSettings();
            //## Window Coordinates
            System.Drawing.Rectangle bounds = (this.WindowState == FormWindowState.Minimized) ? this.RestoreBounds : this.Bounds;
            settings.saveWindow(bounds.Left, bounds.Top, bounds.Width, bounds.Height, splitContainer1.SplitterDistance);
            //## Clean-up
            settings = null;
        }

        /// <summary>
        /// Fills every menu, submenu and toolbar caption from resx. The View &gt; Reports items and
        /// the items in the toolbar's Reports drop-down use the same keys, so both lists show the
        /// same text. The title set here shows only until checkLicense replaces it later in
        /// fMain_Load.
        /// </summary>
        private void localize_UI()
        {
            //# App
            Text = "SolsaVex DrareDor (DEBUG BUILD)";
            //# File
            menuFile.Text = resx.GetString("RES_0007");
            menuOpen.Text = resx.GetString("RES_0013");
            menuCloseFile.Text = resx.GetString("RES_0258");
            menuExit.Text = resx.GetString("RES_0011");
            //# Tools
            menuTools.Text = resx.GetString("RES_0008");
            menuDecodeAs.Text = resx.GetString("RES_0263");
            menuLogAnalysis.Text = resx.GetString("RES_0266");
            //# View
            menuView.Text = resx.GetString("RES_0009");
            menuDashboard.Text = resx.GetString("RES_0237");
            menuMap.Text = resx.GetString("RES_0016");
            menuPredict.Text = resx.GetString("RES_0019");
            menuObjects.Text = resx.GetString("RES_0027");
            menuTraffic.Text = resx.GetString("RES_0024");
            menuReports.Text = resx.GetString("RES_0021");
            menuErrors.Text = resx.GetString("RES_0034");
            menuTopTen.Text = resx.GetString("RES_0035");
            menuObjThru.Text = resx.GetString("RES_0036");
            menuAppThru.Text = resx.GetString("RES_0037");
            menuFrame.Text = resx.GetString("RES_0039");
            menuClose.Text = resx.GetString("RES_0029");
            //# Help
            menuHelp.Text = resx.GetString("RES_0010");
            menuContents.Text = resx.GetString("RES_0130");
            menuGetStarted.Text = resx.GetString("RES_0131");
            menuStatusCodes.Text = resx.GetString("RES_0132");
            menuExpert.Text = resx.GetString("RES_0133");
            menuActivate.Text = resx.GetString("RES_0134");
            menuLicense.Text = resx.GetString("RES_0135");
            menuUpdate.Text = resx.GetString("RES_0136");
            menuKnownIssues.Text = resx.GetString("RES_0137");
            menuWelcomeTab.Text = resx.GetString("RES_0138");
            menuAbout.Text = resx.GetString("RES_0004");
            //# Reports
            menuSubErrors.Text = resx.GetString("RES_0034");
            menuSubTopTen.Text = resx.GetString("RES_0035");
            menuSubObjThru.Text = resx.GetString("RES_0036");
            menuSubAppThru.Text = resx.GetString("RES_0037");
            menuSubFrame.Text = resx.GetString("RES_0039");
            //# Toolbar
            bOpen.Text = resx.GetString("RES_0012");
            bOpen.ToolTipText = resx.GetString("RES_0013");
            bDashboard.Text = resx.GetString("RES_0237");
            bDashboard.ToolTipText = resx.GetString("RES_0238");
            bMap.Text = resx.GetString("RES_0015");
            bMap.ToolTipText = resx.GetString("RES_0017");
            bPredict.Text = resx.GetString("RES_0018");
            bPredict.ToolTipText = resx.GetString("RES_0020");
            bObjects.Text = resx.GetString("RES_0026");
            bObjects.ToolTipText = resx.GetString("RES_0028");
            bTraffic.Text = resx.GetString("RES_0023");
            bTraffic.ToolTipText = resx.GetString("RES_0025");
            bReports.Text = resx.GetString("RES_0021");
            bReports.ToolTipText = resx.GetString("RES_0022");
            bExpert.Text = resx.GetString("RES_0030");
            bExpert.ToolTipText = resx.GetString("RES_0133");
            bHelp.Text = resx.GetString("RES_0032");
            bHelp.ToolTipText = resx.GetString("RES_0033");
        }

        #region -- Event Handlers --
        #region Main Menu
        /// <summary>
        /// Takes the same path as the toolbar Open button.
        /// </summary>
        private void menuOpen_Click(object sender, EventArgs e)
        {
            openFiles();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Toolbar
        private void bOpen_Click(object sender, EventArgs e)
        {
            openFiles();
        }

        /// <summary>
        /// Clicking the main part of the split button opens the same list as its arrow, so the
        /// button itself never runs a report.
        /// </summary>
        private void bReports_ButtonClick(object sender, EventArgs e)
        {
            bReports.ShowDropDown();
        }
        #endregion
        #endregion

        #region -- File Handlers --

        /// <summary>
        /// Restores one section of the saved settings, chosen by table: "start", "window",
        /// "decodeas" or "misc". Any other name does nothing. Each call creates its own cSettings
        /// and catches its own errors in a message box, so fMain_Load can call the sections in turn
        /// without one failure blocking the rest.
        /// </summary>
        private void loadSettings(string table)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                cSettings settings = new cSettings();
                switch (table)
                {
                    // When the stored release version is below 5, the saved config file under
                    // userPath is deleted. At 5 or above nothing changes. This step needs
                    // sconn.userPath, which fMain_Load sets before calling it.
                    case "start":
                        //## Check Settings Version
                        int releaseVersion = settings.getReleaseVersion();
                        //-- Reset settings for releases that require it
                        if (releaseVersion < 5) {
                            //-- No backwards compatibility
                            File.Delete(Path.Combine(sconn.userPath, "ns.config.xml"));
                        }
                        break;
                    // Restores the bounds and splitter position that fMain_FormClosing saved. Top
                    // and Left are applied before Width and Height.
                    case "window":
                        //## Window Coordinates
                        this.StartPosition = FormStartPosition.Manual; // else Mono centres the window after Load
                        this.Top = settings.loadWindow("top");
                        this.Left = settings.loadWindow("left");
                        this.Width = settings.loadWindow("width");
                        this.Height = settings.loadWindow("height");
                        splitContainer1.SplitterDistance = settings.loadWindow("dock");
                        break;
                    // Joins the first two columns of every row in the ports table into comma
                    // lists, trims the trailing comma and splits them into two parallel arrays on
                    // the Singleton, so userPort[i] and userProtocol[i] come from the same row.
                    // Example: rows (80, A) and (8080, B) give "80,8080," then "80,8080", then
                    // {"80","8080"}, with {"A","B"} alongside. With no rows, both arrays keep
                    // whatever they held before.
                    case "decodeas":
                        string protocol = null;
                        string port = null;
                        using (DataSet dsSettings = settings.getDataSet())
                        {
                            DataTableReader dr = dsSettings.CreateDataReader(dsSettings.Tables["ports"]);
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    // Appending to a null string yields the appended text, so the
                                    // first row needs no special case.
                                    port += dr.GetValue(0).ToString() + ",";
                                    protocol += dr.GetValue(1).ToString() + ",";
                                }
                                protocol = protocol.Trim(',');
                                port = port.Trim(',');

                                sconn.userProtocol = protocol.Split(',');
                                sconn.userPort = port.Split(',');
                            }
                            // The reader is closed before the using block disposes the dataset it
                            // reads from.
                            dr.Close();
                        }

                        break;
                    // Reads the flag that menuLogAnalysis_Click saves as "True" or "False". If
                    // Convert.ToBoolean cannot parse the text, it throws; the catch below reports
                    // the error and the item stays unchecked.
                    case "misc":
                        //## Misc Settings
                        menuLogAnalysis.Checked = Convert.ToBoolean(settings.loadSetting("log", "misc"));
                        break;
                    default:
                        //## Do Nothing
                        break;
                }
                //## Clean-up
                settings = null;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for one or more files. If any chosen name matches a capture already in the tree, a
        /// message names it and the whole selection is dropped. Otherwise the names go to a new
        /// import thread and the method returns at once; progress then arrives through the status
        /// bar.
        /// </summary>
        private void openFiles()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //## Open File Dialog
                OpenFileDialog fDialog = new OpenFileDialog();
                fDialog.Title = resx.GetString("RES_0040");
                fDialog.Multiselect = true;
                fDialog.Filter = resx.GetString("RES_0041");
                // FilterIndex is one-based, so the fourth pair in the resource filter string is
                // preselected.
                fDialog.FilterIndex = 4;
                if (fDialog.ShowDialog() == DialogResult.OK)
                {
                    // Lets the window repaint the area under the closed dialog before the checks
                    // run and the thread starts.
                    Application.DoEvents(); //hack
                    //## Check File(s)
                    string[] files = fDialog.FileNames;
                    foreach(string file in files)
                    {
                        if (captureDuplicate(file))
                        {
                            MessageBox.Show(string.Format(resx.GetString("RES_0043"), Path.GetFileName(file)), 
                                resx.GetString("RES_0042"),
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Information);
                            return;
                        }
                    }
                    //## Iterate File(s)
                    // Decoding runs on its own thread so the window keeps painting. The file list
                    // reaches it only through sconn.impFilenames, set when the import before it has
                    // ended, so two imports never write the dataset at once. A background thread
                    // ends with the window.
                    Thread previous = secondThread;
                    // The delegate captures files, so each thread keeps its own list even when
                    // another import follows before it runs.
                    secondThread = new Thread(new ThreadStart(delegate { if (previous != null) previous.Join(); sconn.impFilenames = files; decodeFiles(); }));
                    secondThread.IsBackground = true;
                    secondThread.Start();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure only the status label changes; the tree and the progress label stay
                // as they were.
                status.Text = resx.GetString("RES_0044");
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Compares only the bare file name with each root node, whose FullPath is its own text, so
        /// the same name from another folder counts as a duplicate. The imported tables are also
        /// keyed by bare file name. Child segment nodes are not checked. Example: with a root named
        /// "a.cap", both C:\x\a.cap and D:\y\a.cap return true.
        /// </summary>
        private bool captureDuplicate(string file)
        {
            string filename = Path.GetFileName(file);
            foreach (TreeNode node in tvCaptures.Nodes)
            {
                if (node.FullPath == filename)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes its file list from sconn.impFilenames rather than a parameter, so the caller sets
        /// that field on the same thread just before the call. Each change of the progress text
        /// fires progress_TextChanged, which rebuilds the capture tree on the UI thread. The final
        /// clearing of the label therefore brings in the last file's segments.
        /// </summary>
        private void decodeFiles()
        {
            //## Set Progressbar
            int remaining = sconn.impFilenames.Length;
            // remaining includes the current file: with three files the label reads 3, 2, 1,
            // then is cleared.
            SetProgressText(remaining.ToString() + " file(s) remaining");
            SetProgressBar(true);
            // This runs on secondThread. Files whose extension is not .cap, .pcap or .dmp are
            // skipped without a message but still count down remaining. A file that cannot be read or
            // decoded ends its own import with a message on the UI thread; the next file goes on.
            // The abort that ends the thread with the window is no such failure.
            foreach (string file in sconn.impFilenames)
            {
                SetProgressText(remaining.ToString() + " file(s) remaining");
                // Besides the counter, the status label naming the current file is the only
                // per-file feedback.
                SetStatusText("Analyzing File: " + Path.GetFileName(file));
                // The extension is compared in lower case, so "TRACE.PCAP" and "trace.pcap" both
                // reach readEthereal. Files ending in .dmp go to the same reader.
                try
                {
                    //## Detect File
                    if (Path.GetExtension(file).ToLowerInvariant() == ".cap")
                    {
                        //-- Assume that a CAP file is a Netmon 2.1/Netmon 3 capture!
                        readNetmon(file);
                    }
                    else if (Path.GetExtension(file).ToLowerInvariant() == ".pcap")
                    {
                        readEthereal(file);
                    }
                    else if (Path.GetExtension(file).ToLowerInvariant() == ".dmp")
                    {
                        readEthereal(file);
                    }
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    // The message box must run on the UI thread, with the window as its owner.
                    // Invoke blocks this thread until the box is dismissed, so the next file waits
                    // for the user.
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, ex.Message, resx.GetString("RES_0044") + ": " + Path.GetFileName(file),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    });
                }
                // Decremented after every file, including files that were skipped or failed.
                remaining--;
            }
            //## Reset Statusbar
            SetProgressBar(false);
            SetStatusText("Files Loaded");
            SetProgressText("");
        }

        /// <summary>
        /// Shows or hides the marquee progress bar. When called from the import thread, it calls
        /// itself again through a synchronous Invoke.
        /// </summary>
        private void SetProgressBar(bool visible)
        {
            if (this.statusbar.InvokeRequired)
            {
                SetProgressCallback d = new SetProgressCallback(SetProgressBar);
                this.Invoke(d, new object[] { visible });
            }
            else
            {
                this.progressbar.Visible = visible;
            }
        }

        /// <summary>
        /// Sets the counter label. Each change also rebuilds the capture tree through
        /// progress_TextChanged, and that rebuild is how imported data becomes visible.
        /// </summary>
        private void SetProgressText(string text)
        {
            if (this.statusbar.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetProgressText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.progress.Text = text;
            }
        }

        /// <summary>
        /// Sets the left status label, which stretches to fill the bar's free width. Calls from
        /// other threads are marshalled the same way as in SetProgressBar.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (this.statusbar.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetStatusText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.status.Text = text;
            }
        }

        /// <summary>
        /// Parses one .cap file. It creates the tables named after the file, records the file's
        /// full path, feeds every frame to cDecode in file order, and then runs segment decoding
        /// followed by object decoding once all frames are in. If the parser cannot open the file,
        /// this throws InvalidDataException, which decodeFiles reports for that file alone.
        /// </summary>
        private void readNetmon(string file)
        {
            //## Cannonical file parser
            cNetmon netmon = new cNetmon();
            if (netmon.Open(file))
            {
                //## Create Objects
                string filename = Path.GetFileName(file);
                cDataset cDataset = new cDataset();
                cDataset.createTables(filename);
                cDataset = null;
                cDecode cDecode = new cDecode();
                //-- New Path List (ver 0.0.2)
                cDecode.addPath(filename, file);
                //## Process Frames
                cNetmon.frame nmf;
                // Next returns null after the last frame, and that ends the loop.
                while ((nmf = netmon.Next()) != null)
                {
                    // Frame number, time, delta and the payload slice (buffer, offset, size) are
                    // passed through unchanged.
                    cDecode.addFrame(filename, nmf.number, nmf.time, nmf.delta, nmf.data, nmf.dataOffset, nmf.dataSize);
                }
                cDecode.decodeSegmentsFaster(filename);
                cDecode.decodeObjects(filename);
                cDecode = null;
            }
            else
            {
                throw new InvalidDataException(resx.GetString("RES_0047"));
            }
            netmon = null;
        }

        /// <summary>
        /// Follows the same sequence as readNetmon for .pcap and .dmp files, using its own parser.
        /// </summary>
        private void readEthereal(string file)
        {
            //## Cannonical file parser
            cEthereal ethereal = new cEthereal();
            if (ethereal.Open(file))
            {
                //## Create Objects - Fast Decode Routine
                cDataset cDataset = new cDataset();
                string filename = Path.GetFileName(file);
                cDataset.createTables(filename);
                cDataset = null;
                cDecode cDecode = new cDecode();
                //-- New Path List (ver 0.0.2)
                cDecode.addPath(filename, file);
                //## Process Frames
                cEthereal.frame epf;
                while ((epf = ethereal.Next()) != null)
                {
                    // Unlike readNetmon, this divides delta by 1000 using integer division before
                    // storing it: 2500 becomes 2, and anything under 1000 becomes 0.
                    cDecode.addFrame(filename, epf.number, epf.time, epf.delta / 1000UL, epf.data, epf.dataOffset, epf.dataSize);
                }
                cDecode.decodeSegmentsFaster(filename);
                cDecode.decodeObjects(filename);
                cDecode = null;
            }
            else
            {
                throw new InvalidDataException(resx.GetString("RES_0047"));
            }
            ethereal = null;
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It adds one root per table ending in "_segments", named
        /// without the suffix, and one child per row holding that row's "segment" value. Example:
        /// table "a.cap_segments" with rows s1 and s2 gives root "a.cap" with children s1 and s2.
        /// The first root is then selected, so checkSegment and the view methods have a node to
        /// read whenever the tree is not empty. Any earlier selection is lost.
        /// </summary>
        private void get_CaptureTree()
        {
            try
            {
                tvCaptures.Nodes.Clear();
                //## Add Capture Filename(s)
                for (int i = 0; i < sconn.ds.Tables.Count; i++ )
                {
                    if (sconn.ds.Tables[i].TableName.EndsWith("_segments"))
                    {
                        string tableName = sconn.ds.Tables[i].TableName;
                        tvCaptures.Nodes.Add(tableName.Replace("_segments", ""));
                        //## Add Child Nodes
                        foreach(DataRowView dr in sconn.ds.Tables[i].DefaultView)
                        {
                            // For each row, every root is scanned for a name match. If two tables
                            // yield the same name, both roots receive the child.
                            foreach(TreeNode tn in tvCaptures.Nodes)
                            {
                                if (tn.FullPath == tableName.Replace("_segments", ""))
                                {
                                    tn.Nodes.Add(dr["segment"].ToString());
                                }
                            }
                        }
                    }
                }
                //## Set Selected Node
                if (tvCaptures.Nodes.Count > 0)
                {
                    tvCaptures.SelectedNode = tvCaptures.Nodes[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        #region -- Tab Handlers --

        private void bTraffic_Click(object sender, EventArgs e)
        {
            tab_Traffic();
        }

        /// <summary>
        /// Opens a new dashboard tab on every call, even when the same node is already shown. The
        /// view receives the file name and, when a segment node is selected, the segment name; with
        /// a file node selected, the segment is null. The tab title uses the selected node's own
        /// text.
        /// </summary>
        private void tab_Dashboard()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uDashboard uPg = new uDashboard(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, "Dashboard: " + tvCaptures.SelectedNode.Text);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as tab_Dashboard, with the map view.
        /// </summary>
        private void tab_Map()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uMap uPg = new uMap(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, "Map " + tvCaptures.SelectedNode.Text);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as tab_Dashboard, with the prediction view.
        /// </summary>
        private void tab_Predict()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uPredict uPg = new uPredict(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, "Predict " + tvCaptures.SelectedNode.Text);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as tab_Dashboard, with the object analysis view.
        /// </summary>
        private void tab_Objects()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uAnalyze uPg = new uAnalyze(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, "Objects " + tvCaptures.SelectedNode.Text);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as tab_Dashboard, with the decode view. For this tab its three extra
        /// arguments are fixed at false, 0 and 0.
        /// </summary>
        private void tab_Traffic()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uDecode uPg = new uDecode(selected_Filename(), selected_Segment(), false, 0, 0);
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, "Decode Traffic " + tvCaptures.SelectedNode.Text);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " " + resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Needs no loaded capture, so it skips checkSegment. Its title comes from resources.
        /// </summary>
        private void tab_ExpertEval()
        {
            try
            {
                //## Create New Tab
                uExpertEval uPg = new uExpertEval();
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, resx.GetString("RES_0659"));
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opened at start by fMain_Load and again from the Help menu. Each call adds another
        /// welcome tab.
        /// </summary>
        private void tab_Welcome()
        {
            try
            {
                //## Create New Tab
                uWelcome uPg = new uWelcome();
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, resx.GetString("RES_0141"));
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The report title is a resource format string that takes the node text as its only
        /// argument.
        /// </summary>
        private void report_Errors()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uReportErrors uPg = new uReportErrors(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, string.Format(resx.GetString("RES_0187"), tvCaptures.SelectedNode.Text));
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        private void report_Top10()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uReportTopTen uPg = new uReportTopTen(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, string.Format(resx.GetString("RES_0199"), tvCaptures.SelectedNode.Text));
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        private void report_AppThroughput()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uReportAThru uPg = new uReportAThru(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, string.Format(resx.GetString("RES_0151"), tvCaptures.SelectedNode.Text));
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        private void report_ObjectThroughput()
        {
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uReportOThru uPg = new uReportOThru(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, string.Format(resx.GetString("RES_0151"), tvCaptures.SelectedNode.Text));
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opened from both the View menu and the toolbar Reports list.
        /// </summary>
        private void report_Frames()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (!checkSegment()) return;
                //## Create New Tab
                uReportFrames uPg = new uReportFrames(selected_Filename(), selected_Segment());
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, "Report " + tvCaptures.SelectedNode.Text);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " " + resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Hosts a web view in a new tab. Every Help item that shows a page uses this method.
        /// </summary>
        private void tab_Browser(string Url, string Title)
        {
            try
            {
                //## Create new browser screen
                uWeb uPg = new uWeb(Url);
                TD.SandDock.DockControl sdDoc = new TD.SandDock.TabbedDocument(sandDockManager1, uPg, Title);
                sdDoc.OpenDocked();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        #region -- UTILITY --

        /// <summary>
        /// Example: selecting segment s1 under a.cap returns "a.cap", and selecting a.cap itself
        /// also returns "a.cap". With no selection, SelectedNode is null and the first access
        /// throws; the catch shows the message and returns null.
        /// </summary>
        private string selected_Filename()
        {
            try
            {
                // A leaf under a capture is a segment, whose parent is the file. A root node is a
                // capture file, also when it has no segments and so is a leaf itself.
                if (tvCaptures.SelectedNode.FirstNode == null && tvCaptures.SelectedNode.Parent != null)
                {
                    return tvCaptures.SelectedNode.Parent.Text;
                }
                else
                {
                    return tvCaptures.SelectedNode.Text;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " Error", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                return null;
            }
        }

        /// <summary>
        /// Example: selecting s1 under a.cap returns "s1".
        /// </summary>
        private string selected_Segment()
        {
            try
            {
                // Returns null when a file node is selected, with or without segments. With no
                // selection at all, the exception path also returns null.
                if (tvCaptures.SelectedNode.FirstNode == null && tvCaptures.SelectedNode.Parent != null)
                {
                    return tvCaptures.SelectedNode.Text;
                }
                else
                {
                    //## Selecting the file node.
                    return null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " Error", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                return null;
            }
        }
        
        /// <summary>
        /// Checks only that some capture exists, not which node is selected. The views can still
        /// rely on a selection, because get_CaptureTree selects the first root whenever the tree is
        /// not empty.
        /// </summary>
        private bool checkSegment()
        {
            if (tvCaptures.Nodes.Count < 1)
            {
                MessageBox.Show("There are no Application Captures to analyze in the current " +
                    "database.  You must first import a capture file before attempting to view performance data.", 
                    Application.ProductName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region -- EVENTS --

        private void bMap_Click(object sender, EventArgs e)
        {
            tab_Map();
        }

        /// <summary>
        /// Raised on the UI thread whenever SetProgressText changes the label, including calls from
        /// the import thread through Invoke. So every change of the count, and the final clear,
        /// rebuilds the tree.
        /// </summary>
        private void progress_TextChanged(object sender, EventArgs e)
        {
            //## Refresh SegmentList from DataSet
            get_CaptureTree();
        }

        private void menuFrame_Click(object sender, EventArgs e)
        {
            report_Frames();
        }

        private void menuSubFrame_Click(object sender, EventArgs e)
        {
            report_Frames();
        }

        private void bObjects_Click(object sender, EventArgs e)
        {
            tab_Objects();
        }
        #endregion

        #region -- al api --

        private void menuWelcomeTab_Click(object sender, EventArgs e)
        {
            tab_Welcome();
        }

        /// <summary>
        /// Modal dialog, owned by this window.
        /// </summary>
        private void menuActivate_Click(object sender, EventArgs e)
        {
            fActivate fKey = new fActivate();
            fKey.ShowDialog(this);
        }

        /// <summary>
        /// Each of the three license files sets its own flag on the Singleton when cLicense accepts
        /// it. Flags are only ever set to true here, never cleared. The window title then depends
        /// on the first flag alone and replaces the title that localize_UI set.
        /// </summary>
        private void checkLicense()
        {
            try
            {
                //## Validate License(s)
                cLicense cLicense = new cLicense();
                if (cLicense.IsLicenseFileValid("DrareDor.lic"))
                {
                    sconn.licenseEnterprise = true;
                }
                if (cLicense.IsLicenseFileValid("PerformanceExpert.lic"))
                {
                    sconn.licenseExpert = true;
                }
                if (cLicense.IsLicenseFileValid("OracleDecode.lic"))
                {
                    sconn.licenseOracle = true;
                }
                cLicense = null;
                //## Screen element
                if (sconn.licenseEnterprise == false)
                {
                    Text = resx.GetString("RES_0002");
                }
                else
                {
                    Text = resx.GetString("RES_0003");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " " + resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default; 
            }
        }

        /// <summary>
        /// Returns the text of a license file from the application folder. A 25-character text is
        /// split into five blocks of five by inserting dashes from the back, so earlier positions
        /// do not shift: "AAAAABBBBBCCCCCDDDDDEEEEE" becomes "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE". Other
        /// lengths are returned as read. When the file is absent, strLicense stays null, the Length
        /// check throws, and the catch returns null.
        /// </summary>
        private string getLicense(string licensefile)
        {
            try
            {
                string strLicense = null;
                //##exception to avoid being kicked out of standard license
                if (File.Exists(Path.Combine(sconn.appPath, licensefile)))
                {
                    StreamReader sReader = new StreamReader(Path.Combine(sconn.appPath, licensefile));
                    strLicense = sReader.ReadToEnd();
                    sReader.Close();
                }
                //##format text to DrareDor failback
                if (strLicense.Length == 25)
                {
                    strLicense = strLicense.Insert(20, "-");
                    strLicense = strLicense.Insert(15, "-");
                    strLicense = strLicense.Insert(10, "-");
                    strLicense = strLicense.Insert(5, "-");
                }
                return strLicense;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region -- Help Menu Handlers --

        private void menuContents_Click(object sender, EventArgs e)
        {
            tab_Browser("http://www.vendor.example/wiki/page.aspx?id=reference", resx.GetString("RES_0130"));
        }

        private void menuGetStarted_Click(object sender, EventArgs e)
        {
            tab_Browser("http://www.vendor.example/wiki/page.aspx?id=getting-started", resx.GetString("RES_0131"));
        }

        private void menuStatusCodes_Click(object sender, EventArgs e)
        {
            tab_Browser("http://www.vendor.example/wiki/page.aspx?id=status-codes", resx.GetString("RES_0132"));
        }

        private void menuUpdate_Click(object sender, EventArgs e)
        {
            // Appends the running assembly's version to the query.
            tab_Browser("http://www.vendor.example/wiki/updates.aspx?version=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version, resx.GetString("RES_0136"));
        }

        private void menuKnownIssues_Click(object sender, EventArgs e)
        {
            tab_Browser("http://www.vendor.example/wiki/page.aspx?id=known-issues", resx.GetString("RES_0137"));
        }

        private void menuExpert_Click(object sender, EventArgs e)
        {
            tab_ExpertEval();
        }

        private void menuLicense_Click(object sender, EventArgs e)
        {
            // A null license concatenates as an empty value in the query. This item starts hidden
            // in the designer settings.
            tab_Browser("http://www.vendor.example/wiki/license.aspx?product=" + getLicense("DrareDor.lic") + "&expert=" + getLicense("PerformanceExpert.lic"), resx.GetString("RES_0135"));
        }
        #endregion

        #region -- Views Menu Handlers --
        
        /// <summary>
        /// i is never advanced. Each pass closes the document at index 0, and the loop ends only
        /// once closing has emptied Documents. With no open tabs, GetUpperBound(0) is -1 and
        /// nothing runs.
        /// </summary>
        private void closeViews()
        {
            try
            {
                if (sandDockManager1.Documents.GetUpperBound(0) >= 0)
                {
                    for (int i = 0; i <= sandDockManager1.Documents.GetUpperBound(0); )
                    {
                        sandDockManager1.Documents[i].Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " Error", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }
        private void menuClose_Click(object sender, EventArgs e)
        {
            closeViews();
        }

        private void menuErrors_Click(object sender, EventArgs e)
        {
            report_Errors();
        }

        /// <summary>
        /// Runs from the toolbar Reports list. It sets the wait cursor and calls Refresh, which
        /// repaints the window under the closed drop-down before the report is built. The View menu
        /// versions skip this step.
        /// </summary>
        private void menuSubErrors_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Refresh();
            report_Errors();
        }

        private void menuObjThru_Click(object sender, EventArgs e)
        {
            report_ObjectThroughput();
        }

        private void menuSubObjThru_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Refresh();
            report_ObjectThroughput();
        }
        
        private void menuTopTen_Click(object sender, EventArgs e)
        {
            report_Top10();
        }

        private void menuSubTopTen_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Refresh();
            report_Top10();
        }

        private void menuSubAppThru_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Refresh();
            report_AppThroughput();
        }

        private void menuAppThru_Click(object sender, EventArgs e)
        {
            report_AppThroughput();
        }
        #endregion

        private void bDashboard_Click(object sender, EventArgs e)
        {
            tab_Dashboard();
        }

        private void menuDashboard_Click(object sender, EventArgs e)
        {
            tab_Dashboard();
        }

        private void bPredict_Click(object sender, EventArgs e)
        {
            tab_Predict();
        }

        private void menuPredict_Click(object sender, EventArgs e)
        {
            tab_Predict();
        }

        /// <summary>
        /// After a Yes/No prompt whose default is No, this removes the four tables named after the
        /// selected file, whichever of its nodes is selected. It then rebuilds the tree, which
        /// drops the file's node and selects the first remaining root. Tabs already showing that
        /// file stay open.
        /// </summary>
        private void menuCloseFile_Click(object sender, EventArgs e)
        {
            if (tvCaptures.Nodes.Count > 0)
            {
                string strFile = selected_Filename();
                DialogResult drWarn = MessageBox.Show("Are you sure you want to remove this file from DrareDor?", "Close File: " + strFile, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2); //# custom message required
                if (drWarn == DialogResult.Yes)
                {
                    sconn.ds.Tables.Remove(sconn.ds.Tables[strFile + "_objects"]);
                    sconn.ds.Tables.Remove(sconn.ds.Tables[strFile + "_segments"]);
                    sconn.ds.Tables.Remove(sconn.ds.Tables[strFile + "_frames"]);
                    sconn.ds.Tables.Remove(sconn.ds.Tables[strFile + "_path"]);
                    get_CaptureTree();
                }
            }
        }

        private void bExpert_Click(object sender, EventArgs e)
        {
            tab_ExpertEval();
        }

        private void menuDecodeAs_Click(object sender, EventArgs e)
        {
            fConfigure fDecodeAs = new fConfigure();
            fDecodeAs.ShowDialog();
        }

        private void menuObjects_Click(object sender, EventArgs e)
        {
            tab_Objects();
        }

        private void menuTraffic_Click(object sender, EventArgs e)
        {
            tab_Traffic();
        }

        private void menuMap_Click(object sender, EventArgs e)
        {
            tab_Map();
        }

        private void bHelp_Click(object sender, EventArgs e)
        {
            tab_Browser("http://www.vendor.example/wiki/page.aspx?id=how-do-i", resx.GetString("RES_0032"));
        }

        /// <summary>
        /// Checks every dropped name before importing any of them. A single unsupported extension
        /// (compared in upper case) or a single name already in the tree shows a message and
        /// cancels the whole drop. Accepted files import through the same chained background thread
        /// as in openFiles.
        /// </summary>
        private void tvCaptures_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            foreach(string file in files)
            {
                string fileExt = Path.GetExtension(file).ToUpper();
                if (fileExt != ".DMP" && fileExt != ".PCAP" && fileExt != ".CAP")
                {
                    MessageBox.Show(file + " is not a supported capture filetype.", "Invalid Capture File",
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    return;
                }
                if (captureDuplicate(file))
                {
                    MessageBox.Show(string.Format(resx.GetString("RES_0043"), Path.GetFileName(file)), 
                        resx.GetString("RES_0042"),
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    return;
                }
            }
            //-- As in openFiles: after the import before it, on a background thread
            Thread previous = secondThread;
            secondThread = new Thread(new ThreadStart(delegate { if (previous != null) previous.Join(); sconn.impFilenames = files; decodeFiles(); }));
            secondThread.IsBackground = true;
            secondThread.Start();
        }

        /// <summary>
        /// Accepts only file-list drops. For other data the effect stays at none, so the drop is
        /// refused.
        /// </summary>
        private void tvCaptures_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Flips the check mark and saves it at once as "True" or "False", which is the text
        /// loadSettings("misc") parses on the next start.
        /// </summary>
        private void menuLogAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                if (menuLogAnalysis.Checked)
                {
                    menuLogAnalysis.Checked = false;
                }
                else
                {
                    menuLogAnalysis.Checked = true;
                }
                cSettings settings = new cSettings();
                settings.saveSetting(menuLogAnalysis.Checked.ToString(), "log", "misc");
                settings = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Modal dialog, owned by this window.
        /// </summary>
        private void menuAbout_Click(object sender, EventArgs e)
        {
            fAbout fAbout = new fAbout();
            fAbout.ShowDialog(this);
        }
    }
}
