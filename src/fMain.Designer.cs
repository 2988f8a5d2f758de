namespace DrareDor
{
    partial class fMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.sandDockManager1 = new TD.SandDock.SandDockManager();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCloseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDecodeAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLogAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPredict = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTraffic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.menuErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTopTen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAppThru = new System.Windows.Forms.ToolStripMenuItem();
            this.menuObjThru = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGetStarted = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusCodes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExpert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKnownIssues = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuWelcomeTab = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressbar = new System.Windows.Forms.ToolStripProgressBar();
            this.progress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bDashboard = new System.Windows.Forms.ToolStripButton();
            this.bMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.bPredict = new System.Windows.Forms.ToolStripButton();
            this.bObjects = new System.Windows.Forms.ToolStripButton();
            this.bTraffic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bReports = new System.Windows.Forms.ToolStripSplitButton();
            this.menuSubErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSubTopTen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSubAppThru = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSubObjThru = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSubFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bExpert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bHelp = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvCaptures = new System.Windows.Forms.TreeView();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sandDockManager1
            // 
            this.sandDockManager1.DockSystemContainer = this.panel1;
            this.sandDockManager1.OwnerForm = this;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 418);
            this.panel1.TabIndex = 0;
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTools,
            this.menuView,
            this.menuHelp});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(711, 24);
            this.menu.TabIndex = 0;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.toolStripMenuItem11,
            this.menuCloseFile,
            this.menuFileSpace01,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.menuFile.Size = new System.Drawing.Size(68, 20);
            this.menuFile.Text = "menuFile";
            // 
            // menuOpen
            // 
            this.menuOpen.Image = ((System.Drawing.Image)(resources.GetObject("menuOpen.Image")));
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(134, 22);
            this.menuOpen.Text = "menuOpen";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(131, 6);
            // 
            // menuCloseFile
            // 
            this.menuCloseFile.Name = "menuCloseFile";
            this.menuCloseFile.Size = new System.Drawing.Size(134, 22);
            this.menuCloseFile.Text = "menuClose";
            this.menuCloseFile.Click += new System.EventHandler(this.menuCloseFile_Click);
            // 
            // menuFileSpace01
            // 
            this.menuFileSpace01.Name = "menuFileSpace01";
            this.menuFileSpace01.Size = new System.Drawing.Size(131, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.ShortcutKeyDisplayString = "";
            this.menuExit.Size = new System.Drawing.Size(134, 22);
            this.menuExit.Text = "menuExit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDecodeAs,
            this.toolStripMenuItem12,
            this.menuLogAnalysis});
            this.menuTools.Name = "menuTools";
            this.menuTools.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.menuTools.Size = new System.Drawing.Size(79, 20);
            this.menuTools.Text = "menuTools";
            // 
            // menuDecodeAs
            // 
            this.menuDecodeAs.Name = "menuDecodeAs";
            this.menuDecodeAs.Size = new System.Drawing.Size(168, 22);
            this.menuDecodeAs.Text = "menuDecodeAs";
            this.menuDecodeAs.Click += new System.EventHandler(this.menuDecodeAs_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(165, 6);
            // 
            // menuLogAnalysis
            // 
            this.menuLogAnalysis.Name = "menuLogAnalysis";
            this.menuLogAnalysis.Size = new System.Drawing.Size(168, 22);
            this.menuLogAnalysis.Text = "menuLogAnalysis";
            this.menuLogAnalysis.Click += new System.EventHandler(this.menuLogAnalysis_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDashboard,
            this.menuMap,
            this.toolStripSeparator6,
            this.menuPredict,
            this.menuObjects,
            this.menuTraffic,
            this.toolStripMenuItem1,
            this.menuReports,
            this.toolStripMenuItem2,
            this.menuClose});
            this.menuView.Name = "menuView";
            this.menuView.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.V)));
            this.menuView.Size = new System.Drawing.Size(75, 20);
            this.menuView.Text = "menuView";
            // 
            // menuDashboard
            // 
            this.menuDashboard.Image = ((System.Drawing.Image)(resources.GetObject("menuDashboard.Image")));
            this.menuDashboard.Name = "menuDashboard";
            this.menuDashboard.Size = new System.Drawing.Size(162, 22);
            this.menuDashboard.Text = "menuDashboard";
            this.menuDashboard.Click += new System.EventHandler(this.menuDashboard_Click);
            // 
            // menuMap
            // 
            this.menuMap.Image = ((System.Drawing.Image)(resources.GetObject("menuMap.Image")));
            this.menuMap.Name = "menuMap";
            this.menuMap.Size = new System.Drawing.Size(162, 22);
            this.menuMap.Text = "menuMap";
            this.menuMap.Click += new System.EventHandler(this.menuMap_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(159, 6);
            // 
            // menuPredict
            // 
            this.menuPredict.Image = ((System.Drawing.Image)(resources.GetObject("menuPredict.Image")));
            this.menuPredict.Name = "menuPredict";
            this.menuPredict.Size = new System.Drawing.Size(162, 22);
            this.menuPredict.Text = "menuPredict";
            this.menuPredict.Click += new System.EventHandler(this.menuPredict_Click);
            // 
            // menuObjects
            // 
            this.menuObjects.Image = ((System.Drawing.Image)(resources.GetObject("menuObjects.Image")));
            this.menuObjects.Name = "menuObjects";
            this.menuObjects.Size = new System.Drawing.Size(162, 22);
            this.menuObjects.Text = "menuObjects";
            this.menuObjects.Click += new System.EventHandler(this.menuObjects_Click);
            // 
            // menuTraffic
            // 
            this.menuTraffic.Image = ((System.Drawing.Image)(resources.GetObject("menuTraffic.Image")));
            this.menuTraffic.Name = "menuTraffic";
            this.menuTraffic.Size = new System.Drawing.Size(162, 22);
            this.menuTraffic.Text = "menuTraffic";
            this.menuTraffic.Click += new System.EventHandler(this.menuTraffic_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            // 
            // menuReports
            // 
            this.menuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuErrors,
            this.menuTopTen,
            this.toolStripMenuItem3,
            this.menuAppThru,
            this.menuObjThru,
            this.toolStripMenuItem4,
            this.menuFrame});
            this.menuReports.Image = ((System.Drawing.Image)(resources.GetObject("menuReports.Image")));
            this.menuReports.Name = "menuReports";
            this.menuReports.Size = new System.Drawing.Size(162, 22);
            this.menuReports.Text = "menuReports";
            // 
            // menuErrors
            // 
            this.menuErrors.Name = "menuErrors";
            this.menuErrors.Size = new System.Drawing.Size(152, 22);
            this.menuErrors.Text = "menuErrors";
            this.menuErrors.Click += new System.EventHandler(this.menuErrors_Click);
            // 
            // menuTopTen
            // 
            this.menuTopTen.Name = "menuTopTen";
            this.menuTopTen.Size = new System.Drawing.Size(152, 22);
            this.menuTopTen.Text = "menuTopTen";
            this.menuTopTen.Click += new System.EventHandler(this.menuTopTen_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            // 
            // menuAppThru
            // 
            this.menuAppThru.Name = "menuAppThru";
            this.menuAppThru.Size = new System.Drawing.Size(152, 22);
            this.menuAppThru.Text = "menuAppThru";
            this.menuAppThru.Click += new System.EventHandler(this.menuAppThru_Click);
            // 
            // menuObjThru
            // 
            this.menuObjThru.Name = "menuObjThru";
            this.menuObjThru.Size = new System.Drawing.Size(152, 22);
            this.menuObjThru.Text = "menuObjThru";
            this.menuObjThru.Click += new System.EventHandler(this.menuObjThru_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
            // 
            // menuFrame
            // 
            this.menuFrame.Name = "menuFrame";
            this.menuFrame.Size = new System.Drawing.Size(152, 22);
            this.menuFrame.Text = "menuFrame";
            this.menuFrame.Click += new System.EventHandler(this.menuFrame_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);
            // 
            // menuClose
            // 
            this.menuClose.Name = "menuClose";
            this.menuClose.Size = new System.Drawing.Size(162, 22);
            this.menuClose.Text = "menuClose";
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuContents,
            this.menuGetStarted,
            this.menuStatusCodes,
            this.toolStripMenuItem7,
            this.menuExpert,
            this.toolStripMenuItem8,
            this.menuActivate,
            this.menuLicense,
            this.toolStripMenuItem9,
            this.menuUpdate,
            this.menuKnownIssues,
            this.toolStripMenuItem10,
            this.menuWelcomeTab,
            this.menuAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H)));
            this.menuHelp.Size = new System.Drawing.Size(75, 20);
            this.menuHelp.Text = "menuHelp";
            // 
            // menuContents
            // 
            this.menuContents.Image = ((System.Drawing.Image)(resources.GetObject("menuContents.Image")));
            this.menuContents.Name = "menuContents";
            this.menuContents.Size = new System.Drawing.Size(227, 22);
            this.menuContents.Text = "menuContents";
            this.menuContents.Click += new System.EventHandler(this.menuContents_Click);
            // 
            // menuGetStarted
            // 
            this.menuGetStarted.Name = "menuGetStarted";
            this.menuGetStarted.Size = new System.Drawing.Size(227, 22);
            this.menuGetStarted.Text = "menuGettingStartedGuide";
            this.menuGetStarted.Click += new System.EventHandler(this.menuGetStarted_Click);
            // 
            // menuStatusCodes
            // 
            this.menuStatusCodes.Image = ((System.Drawing.Image)(resources.GetObject("menuStatusCodes.Image")));
            this.menuStatusCodes.Name = "menuStatusCodes";
            this.menuStatusCodes.Size = new System.Drawing.Size(227, 22);
            this.menuStatusCodes.Text = "menuStatusCodes";
            this.menuStatusCodes.Click += new System.EventHandler(this.menuStatusCodes_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(224, 6);
            // 
            // menuExpert
            // 
            this.menuExpert.Image = ((System.Drawing.Image)(resources.GetObject("menuExpert.Image")));
            this.menuExpert.Name = "menuExpert";
            this.menuExpert.Size = new System.Drawing.Size(227, 22);
            this.menuExpert.Text = "menuContactSolsaVexExpert";
            this.menuExpert.Click += new System.EventHandler(this.menuExpert_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(224, 6);
            // 
            // menuActivate
            // 
            this.menuActivate.Name = "menuActivate";
            this.menuActivate.Size = new System.Drawing.Size(227, 22);
            this.menuActivate.Text = "menuActivateLicense";
            this.menuActivate.Click += new System.EventHandler(this.menuActivate_Click);
            // 
            // menuLicense
            // 
            this.menuLicense.Image = ((System.Drawing.Image)(resources.GetObject("menuLicense.Image")));
            this.menuLicense.Name = "menuLicense";
            this.menuLicense.Size = new System.Drawing.Size(227, 22);
            this.menuLicense.Text = "menuLicenseDetails";
            this.menuLicense.Visible = false;
            this.menuLicense.Click += new System.EventHandler(this.menuLicense_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(224, 6);
            // 
            // menuUpdate
            // 
            this.menuUpdate.Image = ((System.Drawing.Image)(resources.GetObject("menuUpdate.Image")));
            this.menuUpdate.Name = "menuUpdate";
            this.menuUpdate.Size = new System.Drawing.Size(227, 22);
            this.menuUpdate.Text = "menuCheckforUpdate";
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // menuKnownIssues
            // 
            this.menuKnownIssues.Name = "menuKnownIssues";
            this.menuKnownIssues.Size = new System.Drawing.Size(227, 22);
            this.menuKnownIssues.Text = "menuKnownIssues";
            this.menuKnownIssues.Click += new System.EventHandler(this.menuKnownIssues_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(224, 6);
            // 
            // menuWelcomeTab
            // 
            this.menuWelcomeTab.Image = ((System.Drawing.Image)(resources.GetObject("menuWelcomeTab.Image")));
            this.menuWelcomeTab.Name = "menuWelcomeTab";
            this.menuWelcomeTab.Size = new System.Drawing.Size(227, 22);
            this.menuWelcomeTab.Text = "menuShowWelcomeTab";
            this.menuWelcomeTab.Click += new System.EventHandler(this.menuWelcomeTab_Click);
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.progressbar,
            this.progress});
            this.statusbar.Location = new System.Drawing.Point(0, 469);
            this.statusbar.Name = "statusbar";
            this.statusbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusbar.Size = new System.Drawing.Size(711, 22);
            this.statusbar.TabIndex = 1;
            this.statusbar.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(696, 17);
            this.status.Spring = true;
            this.status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressbar
            // 
            this.progressbar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(100, 16);
            this.progressbar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressbar.Value = 33;
            this.progressbar.Visible = false;
            // 
            // progress
            // 
            this.progress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(0, 17);
            this.progress.TextChanged += new System.EventHandler(this.progress_TextChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bOpen,
            this.toolStripSeparator1,
            this.bDashboard,
            this.bMap,
            this.toolStripSeparator5,
            this.bPredict,
            this.bObjects,
            this.bTraffic,
            this.toolStripSeparator2,
            this.bReports,
            this.toolStripSeparator3,
            this.bExpert,
            this.toolStripSeparator4,
            this.bHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(711, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 2;
            // 
            // bOpen
            // 
            this.bOpen.Image = ((System.Drawing.Image)(resources.GetObject("bOpen.Image")));
            this.bOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new System.Drawing.Size(63, 22);
            this.bOpen.Text = "bOpen";
            this.bOpen.ToolTipText = "bOpen";
            this.bOpen.Click += new System.EventHandler(this.bOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bDashboard
            // 
            this.bDashboard.Image = ((System.Drawing.Image)(resources.GetObject("bDashboard.Image")));
            this.bDashboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDashboard.Name = "bDashboard";
            this.bDashboard.Size = new System.Drawing.Size(95, 22);
            this.bDashboard.Text = "tbDashboard";
            this.bDashboard.Click += new System.EventHandler(this.bDashboard_Click);
            // 
            // bMap
            // 
            this.bMap.Image = ((System.Drawing.Image)(resources.GetObject("bMap.Image")));
            this.bMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bMap.Name = "bMap";
            this.bMap.Size = new System.Drawing.Size(58, 22);
            this.bMap.Text = "bMap";
            this.bMap.ToolTipText = "bMap";
            this.bMap.Click += new System.EventHandler(this.bMap_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // bPredict
            // 
            this.bPredict.Image = ((System.Drawing.Image)(resources.GetObject("bPredict.Image")));
            this.bPredict.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bPredict.Name = "bPredict";
            this.bPredict.Size = new System.Drawing.Size(71, 22);
            this.bPredict.Text = "bPredict";
            this.bPredict.ToolTipText = "bPredict";
            this.bPredict.Click += new System.EventHandler(this.bPredict_Click);
            // 
            // bObjects
            // 
            this.bObjects.Image = ((System.Drawing.Image)(resources.GetObject("bObjects.Image")));
            this.bObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bObjects.Name = "bObjects";
            this.bObjects.Size = new System.Drawing.Size(74, 22);
            this.bObjects.Text = "bObjects";
            this.bObjects.Click += new System.EventHandler(this.bObjects_Click);
            // 
            // bTraffic
            // 
            this.bTraffic.Image = ((System.Drawing.Image)(resources.GetObject("bTraffic.Image")));
            this.bTraffic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bTraffic.Name = "bTraffic";
            this.bTraffic.Size = new System.Drawing.Size(68, 22);
            this.bTraffic.Text = "bTraffic";
            this.bTraffic.ToolTipText = "bTraffic";
            this.bTraffic.Click += new System.EventHandler(this.bTraffic_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bReports
            // 
            this.bReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSubErrors,
            this.menuSubTopTen,
            this.toolStripMenuItem5,
            this.menuSubAppThru,
            this.menuSubObjThru,
            this.toolStripMenuItem6,
            this.menuSubFrame});
            this.bReports.Image = ((System.Drawing.Image)(resources.GetObject("bReports.Image")));
            this.bReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bReports.Name = "bReports";
            this.bReports.Size = new System.Drawing.Size(86, 22);
            this.bReports.Text = "bReports";
            this.bReports.ButtonClick += new System.EventHandler(this.bReports_ButtonClick);
            // 
            // menuSubErrors
            // 
            this.menuSubErrors.Name = "menuSubErrors";
            this.menuSubErrors.Size = new System.Drawing.Size(172, 22);
            this.menuSubErrors.Text = "menuSubErrors";
            this.menuSubErrors.Click += new System.EventHandler(this.menuSubErrors_Click);
            // 
            // menuSubTopTen
            // 
            this.menuSubTopTen.Name = "menuSubTopTen";
            this.menuSubTopTen.Size = new System.Drawing.Size(172, 22);
            this.menuSubTopTen.Text = "menuSubTopTen";
            this.menuSubTopTen.Click += new System.EventHandler(this.menuSubTopTen_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(169, 6);
            // 
            // menuSubAppThru
            // 
            this.menuSubAppThru.Name = "menuSubAppThru";
            this.menuSubAppThru.Size = new System.Drawing.Size(172, 22);
            this.menuSubAppThru.Text = "menuSubAppThru";
            this.menuSubAppThru.Click += new System.EventHandler(this.menuSubAppThru_Click);
            // 
            // menuSubObjThru
            // 
            this.menuSubObjThru.Name = "menuSubObjThru";
            this.menuSubObjThru.Size = new System.Drawing.Size(172, 22);
            this.menuSubObjThru.Text = "menuSubObjThru";
            this.menuSubObjThru.Click += new System.EventHandler(this.menuSubObjThru_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(169, 6);
            // 
            // menuSubFrame
            // 
            this.menuSubFrame.Name = "menuSubFrame";
            this.menuSubFrame.Size = new System.Drawing.Size(172, 22);
            this.menuSubFrame.Text = "menuSubFrame";
            this.menuSubFrame.Click += new System.EventHandler(this.menuSubFrame_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bExpert
            // 
            this.bExpert.Image = ((System.Drawing.Image)(resources.GetObject("bExpert.Image")));
            this.bExpert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bExpert.Name = "bExpert";
            this.bExpert.Size = new System.Drawing.Size(66, 22);
            this.bExpert.Text = "bExpert";
            this.bExpert.ToolTipText = "bExpert";
            this.bExpert.Click += new System.EventHandler(this.bExpert_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bHelp
            // 
            this.bHelp.Image = ((System.Drawing.Image)(resources.GetObject("bHelp.Image")));
            this.bHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(59, 22);
            this.bHelp.Text = "bHelp";
            this.bHelp.Click += new System.EventHandler(this.bHelp_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvCaptures);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.splitContainer1.Size = new System.Drawing.Size(711, 420);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // tvCaptures
            // 
            this.tvCaptures.AllowDrop = true;
            this.tvCaptures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCaptures.Location = new System.Drawing.Point(2, 2);
            this.tvCaptures.Name = "tvCaptures";
            this.tvCaptures.Size = new System.Drawing.Size(159, 418);
            this.tvCaptures.TabIndex = 0;
            this.tvCaptures.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvCaptures_DragDrop);
            this.tvCaptures.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvCaptures_DragEnter);
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(227, 22);
            this.menuAbout.Text = "menuAbout";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(711, 491);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.fMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripSeparator menuFileSpace01;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripProgressBar progressbar;
        private TD.SandDock.SandDockManager sandDockManager1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvCaptures;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bOpen;
        private System.Windows.Forms.ToolStripButton bMap;
        private System.Windows.Forms.ToolStripButton bPredict;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bObjects;
        private System.Windows.Forms.ToolStripButton bTraffic;
        private System.Windows.Forms.ToolStripSplitButton bReports;
        private System.Windows.Forms.ToolStripButton bExpert;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuView;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuMap;
        private System.Windows.Forms.ToolStripMenuItem menuPredict;
        private System.Windows.Forms.ToolStripMenuItem menuObjects;
        private System.Windows.Forms.ToolStripMenuItem menuTraffic;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuReports;
        private System.Windows.Forms.ToolStripMenuItem menuErrors;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuClose;
        private System.Windows.Forms.ToolStripMenuItem menuTopTen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuObjThru;
        private System.Windows.Forms.ToolStripMenuItem menuAppThru;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuFrame;
        private System.Windows.Forms.ToolStripMenuItem menuSubErrors;
        private System.Windows.Forms.ToolStripMenuItem menuSubTopTen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuSubObjThru;
        private System.Windows.Forms.ToolStripMenuItem menuSubAppThru;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuSubFrame;
        private System.Windows.Forms.ToolStripStatusLabel progress;
        private System.Windows.Forms.ToolStripMenuItem menuContents;
        private System.Windows.Forms.ToolStripMenuItem menuGetStarted;
        private System.Windows.Forms.ToolStripMenuItem menuStatusCodes;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuExpert;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuLicense;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem menuKnownIssues;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem menuWelcomeTab;
        private System.Windows.Forms.ToolStripMenuItem menuActivate;
        private System.Windows.Forms.ToolStripMenuItem menuUpdate;
        private System.Windows.Forms.ToolStripButton bDashboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuDashboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem menuCloseFile;
        private System.Windows.Forms.ToolStripMenuItem menuDecodeAs;
        private System.Windows.Forms.ToolStripButton bHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem menuLogAnalysis;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
    }
}
