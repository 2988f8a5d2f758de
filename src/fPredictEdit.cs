/*
 * Lets the user pick, create and delete named prediction scenarios, and manage each scenario's
 * end-user connections, shown with bandwidth, latency and utilization. Scenario names and
 * connection rows both come from the "scenarios" table of the DataSet that cSettings.getDataSet
 * returns. configureScenarios fills the combo box, and each selection change calls configureItems,
 * which binds a filtered view of that table to the grid. The add, edit, double-click and delete
 * handlers open fPredictItem or call cSettings, then rebuild the grid, while creating or deleting
 * a scenario rebuilds the combo box. Every handler except Close catches exceptions and shows their
 * message in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace DrareDor
{
	public class fPredictEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnNewScenario;
		private System.Windows.Forms.ComboBox cboScenario;
		private C1.Win.C1FlexGrid.C1FlexGrid gData;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnUserDelete;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnUserEdit;
		private System.Windows.Forms.Button btnAddItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// *** USE RESOURCE MANAGER FOR ALL STRINGS
		System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;

		Singleton sconn = Singleton.GetSingleton();

		/// <summary>
		/// Scenario name given to the constructor; the Load handler passes it to configureScenarios
		/// so the combo box can open on that entry.
		/// </summary>
		string SelectedScenario = "";

		// constructor
		public fPredictEdit(string currentScenario)
		{
			SelectedScenario = currentScenario;
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer components only when called through Dispose(), not from the
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fPredictEdit));
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNewScenario = new System.Windows.Forms.Button();
            this.cboScenario = new System.Windows.Forms.ComboBox();
            this.gData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUserDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnUserEdit = new System.Windows.Forms.Button();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(320, 20);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnNewScenario);
            this.groupBox1.Controls.Add(this.cboScenario);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 56);
            this.groupBox1.TabIndex = 113;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Scenario ";
            // 
            // btnNewScenario
            // 
            this.btnNewScenario.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNewScenario.Location = new System.Drawing.Point(216, 20);
            this.btnNewScenario.Name = "btnNewScenario";
            this.btnNewScenario.Size = new System.Drawing.Size(96, 24);
            this.btnNewScenario.TabIndex = 3;
            this.btnNewScenario.Text = "New Scenario";
            this.btnNewScenario.Click += new System.EventHandler(this.btnNewScenario_Click);
            // 
            // cboScenario
            // 
            this.cboScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScenario.Location = new System.Drawing.Point(14, 22);
            this.cboScenario.Name = "cboScenario";
            this.cboScenario.Size = new System.Drawing.Size(192, 21);
            this.cboScenario.TabIndex = 0;
            this.cboScenario.SelectedIndexChanged += new System.EventHandler(this.cboScenario_SelectedIndexChanged);
            // 
            // gData
            // 
            this.gData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gData.AllowEditing = false;
            this.gData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.gData.ColumnInfo = resources.GetString("gData.ColumnInfo");
            this.gData.ExtendLastCol = true;
            this.gData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gData.Location = new System.Drawing.Point(14, 24);
            this.gData.Name = "gData";
            this.gData.Rows.Count = 5;
            this.gData.Rows.DefaultSize = 17;
            this.gData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.High;
            this.gData.ShowCursor = true;
            this.gData.Size = new System.Drawing.Size(440, 208);
            this.gData.StyleInfo = resources.GetString("gData.StyleInfo");
            this.gData.TabIndex = 106;
            this.gData.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gData_AfterDataRefresh);
            this.gData.DoubleClick += new System.EventHandler(this.gData_DoubleClick);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(466, 208);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 110;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUserDelete
            // 
            this.btnUserDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUserDelete.Location = new System.Drawing.Point(466, 88);
            this.btnUserDelete.Name = "btnUserDelete";
            this.btnUserDelete.Size = new System.Drawing.Size(96, 24);
            this.btnUserDelete.TabIndex = 109;
            this.btnUserDelete.Text = "Delete";
            this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnUserDelete);
            this.groupBox2.Controls.Add(this.btnUserEdit);
            this.groupBox2.Controls.Add(this.btnAddItem);
            this.groupBox2.Controls.Add(this.gData);
            this.groupBox2.Location = new System.Drawing.Point(7, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox2.Size = new System.Drawing.Size(576, 248);
            this.groupBox2.TabIndex = 112;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " End User Connections ";
            // 
            // btnUserEdit
            // 
            this.btnUserEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUserEdit.Location = new System.Drawing.Point(466, 56);
            this.btnUserEdit.Name = "btnUserEdit";
            this.btnUserEdit.Size = new System.Drawing.Size(96, 24);
            this.btnUserEdit.TabIndex = 108;
            this.btnUserEdit.Text = "Edit";
            this.btnUserEdit.Click += new System.EventHandler(this.btnUserEdit_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAddItem.Location = new System.Drawing.Point(466, 24);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(96, 24);
            this.btnAddItem.TabIndex = 107;
            this.btnAddItem.Text = "Add Item";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // fPredictEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 328);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPredictEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customize Response Time Predictions";
            this.Load += new System.EventHandler(this.fPredictEdit_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gData)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void fPredictEdit_Load(object sender, System.EventArgs e)
		{
			try
			{
				// populate scenarios for user to choose from
				configureScenarios(SelectedScenario);

			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information); 
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnNewScenario_Click(object sender, System.EventArgs e)
		{
			// new predictive scenario
			try
			{
				// launch form for new scenario
				fPredictScenario frm = new fPredictScenario();
				frm.ShowDialog(this);
				// Rebuilds the list after the dialog closes, whatever its result, and asks for no
				// particular scenario to be selected.
				configureScenarios("");
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// delete a predictive scenario
			try
			{
				// Button2 ("No") is the default, so pressing Enter does not delete.
				DialogResult result = MessageBox.Show(this,"Are you sure you want to delete this scenario: "+this.cboScenario.Text+" ?","Delete Scenario",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2);
				if (result == DialogResult.Yes)
				{
					cSettings settings = new cSettings();
					// Deletes by the combo box text, which is the selected scenario name.
					settings.delScenario(this.cboScenario.Text);
					settings = null;
					
					// re-configure main form
					configureScenarios("");
				}

			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void gData_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// disable "Delete" button if we have only 1 row in the grid
				if (this.gData.Rows.Count < 3) this.btnUserDelete.Enabled = false;
				else this.btnUserDelete.Enabled = true;
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}		
		}

		private void cboScenario_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// combo box was selected -- update display
			try
			{
				// populate data grid based upon scenario selection
				configureItems(cboScenario.Text);
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}		
		}

		/// <summary>
		/// The scenarios table can hold several rows with the same name, so each name is added only
		/// if FindStringExact does not already find it.
		/// </summary>
		private void configureScenarios(string scenario)
		{
			// populate form scenarios
			try
			{
				// clear the combo box
				this.cboScenario.Items.Clear();
				// Sorted is set before items are added, so each name is inserted in alphabetical
				// order and index 0 is always the first name so far.
				this.cboScenario.Sorted = true;

				// get XML scenario list
				cSettings settings = new cSettings();
				using (DataSet settingsDS = settings.getDataSet())
					using (DataTableReader dr = settingsDS.CreateDataReader(settingsDS.Tables["scenarios"]))
						if (dr.HasRows)
							while (dr.Read())
								if (cboScenario.FindStringExact(dr.GetValue(0).ToString()) < 0)
								{
									this.cboScenario.Items.Add(dr.GetValue(0).ToString());
									// Selecting index 0 raises SelectedIndexChanged, which reloads
									// the grid, so the grid always shows a scenario even if the
									// name passed in matches no entry.
									this.cboScenario.SelectedIndex = 0;
								}

				// clean-up
				settings = null;


				// set the combo to the selected value passed
				this.cboScenario.Text = scenario;
	
				// disable Delete button if default scenario is only scenario?
				if (this.cboScenario.Items.Count < 2) this.btnDelete.Enabled = false;
				else this.btnDelete.Enabled = true;
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Re-reads the settings on each call, so the grid shows changes saved by the item dialogs
		/// or by deletes.
		/// </summary>
		private void configureItems(string scenario)
		{
			// configure user selection options
			try
			{
				// get the xml object
				cSettings settings = new cSettings();
				using (DataSet settingsDS = settings.getDataSet())
				{
					// filter dataset based upon criteria
					DataView dv = settingsDS.Tables["scenarios"].DefaultView;
					// Single quotes are doubled for the DataView filter syntax; for example, Bob's
					// becomes name = 'Bob''s'.
					dv.RowFilter = "name = '" + scenario.Replace("'", "''") + "'";

					// populate grid
					gData.DataSource = dv;

					// hide filter columns
					this.gData.Cols["settings_id"].Visible = false;
					// Hidden columns still hold their data; the delete handler reads "name" from
					// the current row.
					this.gData.Cols["name"].Visible = false;

					// format the headers
					this.gData.Cols["name"].Caption = "Name";

					// format the headers
					this.gData.Cols["connection"].Caption = "Connection";
					this.gData.Cols["connection"].Width = 200;
					this.gData.Cols["bandwidth"].Caption = "Bandwidth";
					// For example, 1536 is shown as "1,536 Kbps".
					this.gData.Cols["bandwidth"].Format = "#,##0 Kbps";
					this.gData.Cols["latency"].Caption = "Latency";
					this.gData.Cols["latency"].Format = "#,##0 ms";
					this.gData.Cols["utilization"].Caption = "Utilization";
					this.gData.Cols["utilization"].Format = "# percent";
				}

				// clean-up
				settings = null;
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void btnAddItem_Click(object sender, System.EventArgs e)
		{
			// new predictive user connection
			try
			{
				// launch form for new user connection
				fPredictItem frm = new fPredictItem(cboScenario.Text, null);
				frm.ShowDialog(this);

				// re-configure main form
				configureItems(cboScenario.Text);
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}		
		}

		private void btnUserDelete_Click(object sender, System.EventArgs e)
		{
			// delete a predictive user connection
			try
			{
				// The prompt shows the connection of the grid's current row, and the default
				// button is "No".
				DialogResult result = MessageBox.Show(this,"Are you sure you want to delete this user connection: "+this.gData.GetDataDisplay(this.gData.Row,"connection")+" ?","Delete User Connection",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2);
				if (result == DialogResult.Yes)
				{
					cSettings settings = new cSettings();
					// Identifies the connection by the scenario name in the hidden column plus the
					// connection text from the same row.
					settings.deleteUserConnection(this.gData.GetDataDisplay(this.gData.Row, "name"), this.gData.GetDataDisplay(this.gData.Row, "connection"));
					settings = null;
					
					// re-configure main form
					configureItems(cboScenario.Text);
				}

			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}		
		}

		private void btnUserEdit_Click(object sender, System.EventArgs e)
		{
			// edit the selected user connection
			try
			{
				// do we have data?
				if (this.gData.Rows.Count > 1)
				{
					// launch form for scenario edit
					fPredictItem frm = new fPredictItem(cboScenario.Text, this.gData.GetData(this.gData.Row, "connection").ToString());
					frm.ShowDialog(this);
				}

				// reconfigure form
				configureItems(cboScenario.Text);
				
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}		

		}

		/// <summary>
		/// Does the same as the Edit button, opening the connection under the cursor.
		/// </summary>
		private void gData_DoubleClick(object sender, System.EventArgs e)
		{
			// edit the selected user connection
			try
			{
				// do we have data?
				if (this.gData.Rows.Count > 1)
				{
					// launch form for scenario edit
					fPredictItem frm = new fPredictItem(cboScenario.Text, this.gData.GetData(this.gData.Row, "connection").ToString());
					frm.ShowDialog(this);
				}

				// reconfigure form
				configureItems(cboScenario.Text);
				
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}		
		}

	}
}
