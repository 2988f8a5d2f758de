namespace DrareDor
{
    partial class fConfigure
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button bRemovePort;
        private System.Windows.Forms.Button bAddPort;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.TextBox txtUserDefined;
        private System.Windows.Forms.TextBox txtReserved;
        private System.Windows.Forms.ListView lvReserved;
        private System.Windows.Forms.ListView lvUserDefined;
        private System.Windows.Forms.ComboBox cboProtocol;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.Button bRemove;
        private System.Windows.Forms.Button bAdd;
        private System.Windows.Forms.NumericUpDown nPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox group1;
        private System.Windows.Forms.GroupBox group2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        override protected void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.bRemovePort = new System.Windows.Forms.Button();
            this.bAddPort = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.bClose = new System.Windows.Forms.Button();
            this.txtUserDefined = new System.Windows.Forms.TextBox();
            this.txtReserved = new System.Windows.Forms.TextBox();
            this.lvReserved = new System.Windows.Forms.ListView();
            this.lvUserDefined = new System.Windows.Forms.ListView();
            this.cboProtocol = new System.Windows.Forms.ComboBox();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.bRemove = new System.Windows.Forms.Button();
            this.bAdd = new System.Windows.Forms.Button();
            this.nPort = new System.Windows.Forms.NumericUpDown();
            this.lblPort = new System.Windows.Forms.Label();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nPort)).BeginInit();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(140, 42);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(124, 20);
            this.textBox2.TabIndex = 44;
            this.textBox2.Text = "User Defined Ports";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bRemovePort
            // 
            this.bRemovePort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bRemovePort.Location = new System.Drawing.Point(270, 42);
            this.bRemovePort.Name = "bRemovePort";
            this.bRemovePort.Size = new System.Drawing.Size(96, 24);
            this.bRemovePort.TabIndex = 9;
            this.bRemovePort.Text = "Remove";
            // 
            // bAddPort
            // 
            this.bAddPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bAddPort.Location = new System.Drawing.Point(270, 12);
            this.bAddPort.Name = "bAddPort";
            this.bAddPort.Size = new System.Drawing.Size(96, 24);
            this.bAddPort.TabIndex = 5;
            this.bAddPort.Text = "Add";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(124, 20);
            this.textBox1.TabIndex = 41;
            this.textBox1.Text = "Reserved Ports";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(5, 5);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(378, 216);
            this.tabMain.TabIndex = 102;
            this.tabMain.TabStop = false;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(295, 254);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(96, 24);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "bClose";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // txtUserDefined
            // 
            this.txtUserDefined.Enabled = false;
            this.txtUserDefined.Location = new System.Drawing.Point(16, 18);
            this.txtUserDefined.Name = "txtUserDefined";
            this.txtUserDefined.Size = new System.Drawing.Size(171, 20);
            this.txtUserDefined.TabIndex = 27;
            this.txtUserDefined.Text = "txtUserDefined";
            this.txtUserDefined.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReserved
            // 
            this.txtReserved.Enabled = false;
            this.txtReserved.Location = new System.Drawing.Point(212, 18);
            this.txtReserved.Name = "txtReserved";
            this.txtReserved.Size = new System.Drawing.Size(171, 20);
            this.txtReserved.TabIndex = 26;
            this.txtReserved.Text = "txtReserved";
            this.txtReserved.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lvReserved
            // 
            this.lvReserved.FullRowSelect = true;
            this.lvReserved.GridLines = true;
            this.lvReserved.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvReserved.Location = new System.Drawing.Point(212, 35);
            this.lvReserved.MultiSelect = false;
            this.lvReserved.Name = "lvReserved";
            this.lvReserved.Size = new System.Drawing.Size(171, 100);
            this.lvReserved.TabIndex = 25;
            this.lvReserved.UseCompatibleStateImageBehavior = false;
            this.lvReserved.View = System.Windows.Forms.View.Details;
            // 
            // lvUserDefined
            // 
            this.lvUserDefined.FullRowSelect = true;
            this.lvUserDefined.GridLines = true;
            this.lvUserDefined.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUserDefined.HideSelection = false;
            this.lvUserDefined.Location = new System.Drawing.Point(16, 35);
            this.lvUserDefined.MultiSelect = false;
            this.lvUserDefined.Name = "lvUserDefined";
            this.lvUserDefined.Size = new System.Drawing.Size(171, 100);
            this.lvUserDefined.TabIndex = 24;
            this.lvUserDefined.UseCompatibleStateImageBehavior = false;
            this.lvUserDefined.View = System.Windows.Forms.View.Details;
            // 
            // cboProtocol
            // 
            this.cboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProtocol.FormattingEnabled = true;
            this.cboProtocol.Location = new System.Drawing.Point(96, 50);
            this.cboProtocol.Name = "cboProtocol";
            this.cboProtocol.Size = new System.Drawing.Size(91, 21);
            this.cboProtocol.TabIndex = 23;
            // 
            // lblProtocol
            // 
            this.lblProtocol.AutoSize = true;
            this.lblProtocol.Location = new System.Drawing.Point(12, 53);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(56, 13);
            this.lblProtocol.TabIndex = 22;
            this.lblProtocol.Text = "lblProtocol";
            // 
            // bRemove
            // 
            this.bRemove.Location = new System.Drawing.Point(287, 50);
            this.bRemove.Name = "bRemove";
            this.bRemove.Size = new System.Drawing.Size(96, 24);
            this.bRemove.TabIndex = 21;
            this.bRemove.Text = "bRemove";
            this.bRemove.UseVisualStyleBackColor = true;
            this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(287, 20);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(96, 24);
            this.bAdd.TabIndex = 20;
            this.bAdd.Text = "bAdd";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // nPort
            // 
            this.nPort.Location = new System.Drawing.Point(96, 18);
            this.nPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPort.Name = "nPort";
            this.nPort.Size = new System.Drawing.Size(91, 20);
            this.nPort.TabIndex = 19;
            this.nPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 20);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(36, 13);
            this.lblPort.TabIndex = 18;
            this.lblPort.Text = "lblPort";
            // 
            // group1
            // 
            this.group1.Controls.Add(this.cboProtocol);
            this.group1.Controls.Add(this.lblProtocol);
            this.group1.Controls.Add(this.bRemove);
            this.group1.Controls.Add(this.bAdd);
            this.group1.Controls.Add(this.nPort);
            this.group1.Controls.Add(this.lblPort);
            this.group1.Location = new System.Drawing.Point(8, 4);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(396, 85);
            this.group1.TabIndex = 28;
            this.group1.TabStop = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.txtUserDefined);
            this.group2.Controls.Add(this.txtReserved);
            this.group2.Controls.Add(this.lvReserved);
            this.group2.Controls.Add(this.lvUserDefined);
            this.group2.Location = new System.Drawing.Point(8, 95);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(394, 153);
            this.group2.TabIndex = 29;
            this.group2.TabStop = false;
            // 
            // fConfigure
            // 
            this.ClientSize = new System.Drawing.Size(411, 288);
            this.Controls.Add(this.group2);
            this.Controls.Add(this.group1);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConfigure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fConfigure_FormClosing);
            this.Load += new System.EventHandler(this.fConfigure_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nPort)).EndInit();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
