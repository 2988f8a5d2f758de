namespace DrareDor
{
    partial class uDecode
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uDecode));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gFrames = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblContents = new System.Windows.Forms.Label();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbHex = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolbarFilter = new System.Windows.Forms.ToolStrip();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.cboColumn = new System.Windows.Forms.ToolStripComboBox();
            this.cboOperator = new System.Windows.Forms.ToolStripComboBox();
            this.txtCriteria = new System.Windows.Forms.ToolStripTextBox();
            this.tbApply = new System.Windows.Forms.ToolStripButton();
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.tbFilter = new System.Windows.Forms.ToolStripButton();
            this.tbProtocol = new System.Windows.Forms.ToolStripButton();
            this.tbExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbColumns = new System.Windows.Forms.ToolStripSplitButton();
            this.menuFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace01 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSpace02 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProtocol = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace03 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPayload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace05 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSource = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSourceName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSourceIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSourcePort = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDestination = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDestinationName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDestinationIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDestinationPort = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpace06 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAcknowledgement = new System.Windows.Forms.ToolStripMenuItem();
            this.status = new System.Windows.Forms.ToolStripLabel();
            this.iToolbar = new System.Windows.Forms.ImageList(this.components);
            this.menuArrivalTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStartTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEndTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gFrames)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolbarFilter.SuspendLayout();
            this.toolbarMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.gFrames);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.txtContent);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Font = null;
            // 
            // gFrames
            // 
            resources.ApplyResources(this.gFrames, "gFrames");
            this.gFrames.AllowEditing = false;
            this.gFrames.BackgroundImage = null;
            this.gFrames.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gFrames.ExtendLastCol = true;
            this.gFrames.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gFrames.Font = null;
            this.gFrames.Name = "gFrames";
            this.gFrames.Rows.Count = 1;
            this.gFrames.Rows.DefaultSize = 17;
            this.gFrames.Rows.MinSize = 18;
            this.gFrames.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gFrames.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gFrames_AfterDataRefresh);
            this.gFrames.RowColChange += new System.EventHandler(this.gFrames_RowColChange);
            // 
            // txtContent
            // 
            resources.ApplyResources(this.txtContent, "txtContent");
            this.txtContent.BackColor = System.Drawing.SystemColors.Window;
            this.txtContent.BackgroundImage = null;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.lblContents);
            this.panel1.Controls.Add(this.rbText);
            this.panel1.Controls.Add(this.rbHex);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // lblContents
            // 
            resources.ApplyResources(this.lblContents, "lblContents");
            this.lblContents.Font = null;
            this.lblContents.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblContents.Name = "lblContents";
            // 
            // rbText
            // 
            resources.ApplyResources(this.rbText, "rbText");
            this.rbText.BackgroundImage = null;
            this.rbText.Font = null;
            this.rbText.Name = "rbText";
            this.rbText.TabStop = true;
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbHex
            // 
            resources.ApplyResources(this.rbHex, "rbHex");
            this.rbHex.BackgroundImage = null;
            this.rbHex.Font = null;
            this.rbHex.Name = "rbHex";
            this.rbHex.TabStop = true;
            this.rbHex.UseVisualStyleBackColor = true;
            this.rbHex.CheckedChanged += new System.EventHandler(this.rbHex_CheckedChanged);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // toolbarFilter
            // 
            resources.ApplyResources(this.toolbarFilter, "toolbarFilter");
            this.toolbarFilter.BackgroundImage = null;
            this.toolbarFilter.Font = null;
            this.toolbarFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFilter,
            this.cboColumn,
            this.cboOperator,
            this.txtCriteria,
            this.tbApply});
            this.toolbarFilter.Name = "toolbarFilter";
            // 
            // lblFilter
            // 
            resources.ApplyResources(this.lblFilter, "lblFilter");
            this.lblFilter.BackgroundImage = null;
            this.lblFilter.Name = "lblFilter";
            // 
            // cboColumn
            // 
            resources.ApplyResources(this.cboColumn, "cboColumn");
            this.cboColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumn.Name = "cboColumn";
            this.cboColumn.SelectedIndexChanged += new System.EventHandler(this.cboColumn_SelectedIndexChanged);
            // 
            // cboOperator
            // 
            resources.ApplyResources(this.cboOperator, "cboOperator");
            this.cboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperator.Name = "cboOperator";
            // 
            // txtCriteria
            // 
            resources.ApplyResources(this.txtCriteria, "txtCriteria");
            this.txtCriteria.Name = "txtCriteria";
            // 
            // tbApply
            // 
            resources.ApplyResources(this.tbApply, "tbApply");
            this.tbApply.BackgroundImage = null;
            this.tbApply.Name = "tbApply";
            this.tbApply.Click += new System.EventHandler(this.tbApply_Click);
            // 
            // toolbarMain
            // 
            resources.ApplyResources(this.toolbarMain, "toolbarMain");
            this.toolbarMain.BackgroundImage = null;
            this.toolbarMain.Font = null;
            this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFilter,
            this.tbProtocol,
            this.tbExport,
            this.toolStripSeparator1,
            this.tbColumns,
            this.status});
            this.toolbarMain.Name = "toolbarMain";
            // 
            // tbFilter
            // 
            resources.ApplyResources(this.tbFilter, "tbFilter");
            this.tbFilter.BackgroundImage = null;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Click += new System.EventHandler(this.tbFilter_Click);
            // 
            // tbProtocol
            // 
            resources.ApplyResources(this.tbProtocol, "tbProtocol");
            this.tbProtocol.BackgroundImage = null;
            this.tbProtocol.Name = "tbProtocol";
            this.tbProtocol.Click += new System.EventHandler(this.tbProtocol_Click);
            // 
            // tbExport
            // 
            resources.ApplyResources(this.tbExport, "tbExport");
            this.tbExport.BackgroundImage = null;
            this.tbExport.Name = "tbExport";
            this.tbExport.Click += new System.EventHandler(this.tbExport_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tbColumns
            // 
            resources.ApplyResources(this.tbColumns, "tbColumns");
            this.tbColumns.BackgroundImage = null;
            this.tbColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFrame,
            this.menuDescription,
            this.menuSpace01,
            this.menuArrivalTime,
            this.menuSpace02,
            this.menuProtocol,
            this.menuSecurity,
            this.menuSpace03,
            this.menuSize,
            this.menuPayload,
            this.menuSpace05,
            this.menuSource,
            this.menuDestination,
            this.menuSpace06,
            this.menuSequence,
            this.menuAcknowledgement});
            this.tbColumns.Name = "tbColumns";
            this.tbColumns.ButtonClick += new System.EventHandler(this.tbColumns_ButtonClick);
            // 
            // menuFrame
            // 
            resources.ApplyResources(this.menuFrame, "menuFrame");
            this.menuFrame.BackgroundImage = null;
            this.menuFrame.CheckOnClick = true;
            this.menuFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuFrame.Name = "menuFrame";
            this.menuFrame.ShortcutKeyDisplayString = null;
            this.menuFrame.Click += new System.EventHandler(this.menuFrame_Click);
            // 
            // menuDescription
            // 
            resources.ApplyResources(this.menuDescription, "menuDescription");
            this.menuDescription.BackgroundImage = null;
            this.menuDescription.CheckOnClick = true;
            this.menuDescription.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDescription.Name = "menuDescription";
            this.menuDescription.ShortcutKeyDisplayString = null;
            this.menuDescription.Click += new System.EventHandler(this.menuDescription_Click);
            // 
            // menuSpace01
            // 
            resources.ApplyResources(this.menuSpace01, "menuSpace01");
            this.menuSpace01.Name = "menuSpace01";
            // 
            // menuSpace02
            // 
            resources.ApplyResources(this.menuSpace02, "menuSpace02");
            this.menuSpace02.Name = "menuSpace02";
            // 
            // menuProtocol
            // 
            resources.ApplyResources(this.menuProtocol, "menuProtocol");
            this.menuProtocol.BackgroundImage = null;
            this.menuProtocol.CheckOnClick = true;
            this.menuProtocol.Name = "menuProtocol";
            this.menuProtocol.ShortcutKeyDisplayString = null;
            this.menuProtocol.Click += new System.EventHandler(this.menuProtocol_Click);
            // 
            // menuSecurity
            // 
            resources.ApplyResources(this.menuSecurity, "menuSecurity");
            this.menuSecurity.BackgroundImage = null;
            this.menuSecurity.CheckOnClick = true;
            this.menuSecurity.Name = "menuSecurity";
            this.menuSecurity.ShortcutKeyDisplayString = null;
            this.menuSecurity.Click += new System.EventHandler(this.menuSecurity_Click);
            // 
            // menuSpace03
            // 
            resources.ApplyResources(this.menuSpace03, "menuSpace03");
            this.menuSpace03.Name = "menuSpace03";
            // 
            // menuSize
            // 
            resources.ApplyResources(this.menuSize, "menuSize");
            this.menuSize.BackgroundImage = null;
            this.menuSize.CheckOnClick = true;
            this.menuSize.Name = "menuSize";
            this.menuSize.ShortcutKeyDisplayString = null;
            this.menuSize.Click += new System.EventHandler(this.menuSize_Click);
            // 
            // menuPayload
            // 
            resources.ApplyResources(this.menuPayload, "menuPayload");
            this.menuPayload.BackgroundImage = null;
            this.menuPayload.CheckOnClick = true;
            this.menuPayload.Name = "menuPayload";
            this.menuPayload.ShortcutKeyDisplayString = null;
            this.menuPayload.Click += new System.EventHandler(this.menuPayload_Click);
            // 
            // menuSpace05
            // 
            resources.ApplyResources(this.menuSpace05, "menuSpace05");
            this.menuSpace05.Name = "menuSpace05";
            // 
            // menuSource
            // 
            resources.ApplyResources(this.menuSource, "menuSource");
            this.menuSource.BackgroundImage = null;
            this.menuSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSource.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSourceName,
            this.toolStripMenuItem1,
            this.menuSourceIP,
            this.menuSourcePort});
            this.menuSource.Name = "menuSource";
            this.menuSource.ShortcutKeyDisplayString = null;
            // 
            // menuSourceName
            // 
            resources.ApplyResources(this.menuSourceName, "menuSourceName");
            this.menuSourceName.BackgroundImage = null;
            this.menuSourceName.CheckOnClick = true;
            this.menuSourceName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSourceName.Name = "menuSourceName";
            this.menuSourceName.ShortcutKeyDisplayString = null;
            this.menuSourceName.Click += new System.EventHandler(this.menuSourceName_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // menuSourceIP
            // 
            resources.ApplyResources(this.menuSourceIP, "menuSourceIP");
            this.menuSourceIP.BackgroundImage = null;
            this.menuSourceIP.CheckOnClick = true;
            this.menuSourceIP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSourceIP.Name = "menuSourceIP";
            this.menuSourceIP.ShortcutKeyDisplayString = null;
            this.menuSourceIP.Click += new System.EventHandler(this.menuSourceIP_Click);
            // 
            // menuSourcePort
            // 
            resources.ApplyResources(this.menuSourcePort, "menuSourcePort");
            this.menuSourcePort.BackgroundImage = null;
            this.menuSourcePort.CheckOnClick = true;
            this.menuSourcePort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuSourcePort.Name = "menuSourcePort";
            this.menuSourcePort.ShortcutKeyDisplayString = null;
            this.menuSourcePort.Click += new System.EventHandler(this.menuSourcePort_Click);
            // 
            // menuDestination
            // 
            resources.ApplyResources(this.menuDestination, "menuDestination");
            this.menuDestination.BackgroundImage = null;
            this.menuDestination.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDestination.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDestinationName,
            this.toolStripMenuItem2,
            this.menuDestinationIP,
            this.menuDestinationPort});
            this.menuDestination.Name = "menuDestination";
            this.menuDestination.ShortcutKeyDisplayString = null;
            // 
            // menuDestinationName
            // 
            resources.ApplyResources(this.menuDestinationName, "menuDestinationName");
            this.menuDestinationName.BackgroundImage = null;
            this.menuDestinationName.CheckOnClick = true;
            this.menuDestinationName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDestinationName.Name = "menuDestinationName";
            this.menuDestinationName.ShortcutKeyDisplayString = null;
            this.menuDestinationName.Click += new System.EventHandler(this.menuDestinationName_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // menuDestinationIP
            // 
            resources.ApplyResources(this.menuDestinationIP, "menuDestinationIP");
            this.menuDestinationIP.BackgroundImage = null;
            this.menuDestinationIP.CheckOnClick = true;
            this.menuDestinationIP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDestinationIP.Name = "menuDestinationIP";
            this.menuDestinationIP.ShortcutKeyDisplayString = null;
            this.menuDestinationIP.Click += new System.EventHandler(this.menuDestinationIP_Click);
            // 
            // menuDestinationPort
            // 
            resources.ApplyResources(this.menuDestinationPort, "menuDestinationPort");
            this.menuDestinationPort.BackgroundImage = null;
            this.menuDestinationPort.CheckOnClick = true;
            this.menuDestinationPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuDestinationPort.Name = "menuDestinationPort";
            this.menuDestinationPort.ShortcutKeyDisplayString = null;
            this.menuDestinationPort.Click += new System.EventHandler(this.menuDestinationPort_Click);
            // 
            // menuSpace06
            // 
            resources.ApplyResources(this.menuSpace06, "menuSpace06");
            this.menuSpace06.Name = "menuSpace06";
            // 
            // menuSequence
            // 
            resources.ApplyResources(this.menuSequence, "menuSequence");
            this.menuSequence.BackgroundImage = null;
            this.menuSequence.CheckOnClick = true;
            this.menuSequence.Name = "menuSequence";
            this.menuSequence.ShortcutKeyDisplayString = null;
            this.menuSequence.Click += new System.EventHandler(this.menuSequence_Click);
            // 
            // menuAcknowledgement
            // 
            resources.ApplyResources(this.menuAcknowledgement, "menuAcknowledgement");
            this.menuAcknowledgement.BackgroundImage = null;
            this.menuAcknowledgement.CheckOnClick = true;
            this.menuAcknowledgement.Name = "menuAcknowledgement";
            this.menuAcknowledgement.ShortcutKeyDisplayString = null;
            this.menuAcknowledgement.Click += new System.EventHandler(this.menuAcknowledgement_Click);
            // 
            // status
            // 
            resources.ApplyResources(this.status, "status");
            this.status.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.status.BackgroundImage = null;
            this.status.Name = "status";
            // 
            // iToolbar
            // 
            this.iToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iToolbar.ImageStream")));
            this.iToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.iToolbar.Images.SetKeyName(0, "");
            this.iToolbar.Images.SetKeyName(1, "");
            this.iToolbar.Images.SetKeyName(2, "");
            this.iToolbar.Images.SetKeyName(3, "");
            this.iToolbar.Images.SetKeyName(4, "");
            this.iToolbar.Images.SetKeyName(5, "");
            // 
            // menuArrivalTime
            // 
            resources.ApplyResources(this.menuArrivalTime, "menuArrivalTime");
            this.menuArrivalTime.BackgroundImage = null;
            this.menuArrivalTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStartTime,
            this.menuEndTime,
            this.toolStripMenuItem3,
            this.menuDelay});
            this.menuArrivalTime.Name = "menuArrivalTime";
            this.menuArrivalTime.ShortcutKeyDisplayString = null;
            // 
            // menuStartTime
            // 
            resources.ApplyResources(this.menuStartTime, "menuStartTime");
            this.menuStartTime.BackgroundImage = null;
            this.menuStartTime.CheckOnClick = true;
            this.menuStartTime.Name = "menuStartTime";
            this.menuStartTime.ShortcutKeyDisplayString = null;
            this.menuStartTime.Click += new System.EventHandler(this.menuStartTime_Click);
            // 
            // menuEndTime
            // 
            resources.ApplyResources(this.menuEndTime, "menuEndTime");
            this.menuEndTime.BackgroundImage = null;
            this.menuEndTime.CheckOnClick = true;
            this.menuEndTime.Name = "menuEndTime";
            this.menuEndTime.ShortcutKeyDisplayString = null;
            this.menuEndTime.Click += new System.EventHandler(this.menuEndTime_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // menuDelay
            // 
            resources.ApplyResources(this.menuDelay, "menuDelay");
            this.menuDelay.BackgroundImage = null;
            this.menuDelay.CheckOnClick = true;
            this.menuDelay.Name = "menuDelay";
            this.menuDelay.ShortcutKeyDisplayString = null;
            this.menuDelay.Click += new System.EventHandler(this.menuDelay_Click);
            // 
            // uDecode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolbarFilter);
            this.Controls.Add(this.toolbarMain);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Font = null;
            this.Name = "uDecode";
            this.Load += new System.EventHandler(this.uDecode_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gFrames)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolbarFilter.ResumeLayout(false);
            this.toolbarFilter.PerformLayout();
            this.toolbarMain.ResumeLayout(false);
            this.toolbarMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private C1.Win.C1FlexGrid.C1FlexGrid gFrames;
        private System.Windows.Forms.ToolStrip toolbarFilter;
        private System.Windows.Forms.ToolStripLabel lblFilter;
        private System.Windows.Forms.ToolStripComboBox cboColumn;
        private System.Windows.Forms.ToolStripComboBox cboOperator;
        private System.Windows.Forms.ToolStripTextBox txtCriteria;
        private System.Windows.Forms.ToolStripButton tbApply;
        private System.Windows.Forms.ToolStrip toolbarMain;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripButton tbProtocol;
        private System.Windows.Forms.ToolStripButton tbExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel status;
        private System.Windows.Forms.ToolStripSplitButton tbColumns;
        private System.Windows.Forms.ImageList iToolbar;
        private System.Windows.Forms.ToolStripMenuItem menuFrame;
        private System.Windows.Forms.ToolStripMenuItem menuDescription;
        private System.Windows.Forms.ToolStripSeparator menuSpace01;
        private System.Windows.Forms.ToolStripMenuItem menuProtocol;
        private System.Windows.Forms.ToolStripMenuItem menuSecurity;
        private System.Windows.Forms.ToolStripSeparator menuSpace02;
        private System.Windows.Forms.ToolStripMenuItem menuSize;
        private System.Windows.Forms.ToolStripMenuItem menuPayload;
        private System.Windows.Forms.ToolStripSeparator menuSpace03;
        private System.Windows.Forms.ToolStripSeparator menuSpace05;
        private System.Windows.Forms.ToolStripSeparator menuSpace06;
        private System.Windows.Forms.ToolStripMenuItem menuSequence;
        private System.Windows.Forms.ToolStripMenuItem menuAcknowledgement;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbHex;
        private System.Windows.Forms.Label lblContents;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.ToolStripMenuItem menuSource;
        private System.Windows.Forms.ToolStripMenuItem menuSourceName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuSourceIP;
        private System.Windows.Forms.ToolStripMenuItem menuSourcePort;
        private System.Windows.Forms.ToolStripMenuItem menuDestination;
        private System.Windows.Forms.ToolStripMenuItem menuDestinationName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuDestinationIP;
        private System.Windows.Forms.ToolStripMenuItem menuDestinationPort;
        private System.Windows.Forms.ToolStripMenuItem menuArrivalTime;
        private System.Windows.Forms.ToolStripMenuItem menuStartTime;
        private System.Windows.Forms.ToolStripMenuItem menuEndTime;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuDelay;
    }
}
