using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrareDor
{
	/// <summary>
	/// Adds an end-user connection to a scenario (connection null) or edits the named one, saved
	/// through cSettings once check accepts it. With no scenario it asks for a new scenario's name
	/// too (fPredictScenario).
	/// </summary>
	public class fPredictItem : System.Windows.Forms.Form
	{
		// null unless a new scenario is named here
		protected System.Windows.Forms.TextBox txtScenario;
		protected System.Windows.Forms.TextBox txtConnection;
		protected System.Windows.Forms.TextBox txtBandwidth;
		protected System.Windows.Forms.TextBox txtLatency;
		protected System.Windows.Forms.TextBox txtUtilization;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		// *** USE RESOURCE MANAGER FOR ALL STRINGS
		System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;

		string scenario;
		// null when adding
		string connection;

		// constructor
		public fPredictItem(string scenario, string connection)
		{
			this.scenario = scenario;
			this.connection = connection;
			InitializeComponent();

			//## Fill in the connection being edited
			if (connection != null)
				using (DataSet ds = new cSettings().getDataSet())
					foreach (DataRow row in ds.Tables["scenarios"].Select("name = '" + scenario.Replace("'", "''") + "' AND connection = '" + connection.Replace("'", "''") + "'"))
					{
						txtConnection.Text = row["connection"].ToString();
						txtBandwidth.Text = row["bandwidth"].ToString();
						txtLatency.Text = row["latency"].ToString();
						txtUtilization.Text = row["utilization"].ToString();
					}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			int row = 0;
			if (scenario == null)
				this.txtScenario = addField(row++, "RES_0651");
			this.txtConnection = addField(row++, "RES_0652");
			this.txtBandwidth = addField(row++, "RES_0653");
			this.txtLatency = addField(row++, "RES_0654");
			this.txtUtilization = addField(row++, "RES_0655");
			int top = 16 + row * 28;
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(168, top);
			this.btnSave.Size = new System.Drawing.Size(88, 24);
			this.btnSave.Text = resx.GetString("RES_0656");
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(264, top);
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.Text = resx.GetString("RES_0657");
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, top + 36);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = resx.GetString(scenario == null ? "RES_0650" : connection == null ? "RES_0701" : "RES_0702");
			this.ResumeLayout(false);
		}

		// A label and its text box on the given row.
		private TextBox addField(int row, string key)
		{
			Label label = new Label();
			label.Location = new Point(12, 15 + row * 28);
			label.Size = new Size(140, 20);
			label.Text = resx.GetString(key);
			TextBox box = new TextBox();
			box.Location = new Point(152, 12 + row * 28);
			box.Size = new Size(200, 20);
			this.Controls.Add(label);
			this.Controls.Add(box);
			return box;
		}

		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				string refusal = check();
				if (refusal != null)
				{
					MessageBox.Show(this, resx.GetString(refusal), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				cSettings settings = new cSettings();
				settings.saveUserConnection(scenarioName(), txtConnection.Text.Trim(), Convert.ToInt32(txtBandwidth.Text), Convert.ToInt32(txtLatency.Text), Convert.ToInt32(txtUtilization.Text), connection);
				settings = null;
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private string scenarioName()
		{
			return txtScenario == null ? scenario : txtScenario.Text.Trim();
		}

		/// <summary>
		/// The key of the message refusing the input, or null when it can be saved: a new scenario
		/// name that is empty or already taken, an empty connection name, the name of another
		/// connection of the scenario, or a value that is not a whole number above zero.
		/// </summary>
		protected string check()
		{
			string name = txtConnection.Text.Trim();
			using (DataSet ds = new cSettings().getDataSet())
			{
				if (txtScenario != null && scenarioName().Length == 0)
					return "RES_0658";
				if (txtScenario != null && ds.Tables["scenarios"].Select("name = '" + scenarioName().Replace("'", "''") + "'").Length > 0)
					return "RES_0671";
				if (name.Length == 0)
					return "RES_0670";
				// Select compares without case, so the edited row itself matches its own name in any case.
				if (string.Compare(name, connection, true) != 0 && ds.Tables["scenarios"].Select("name = '" + scenarioName().Replace("'", "''") + "' AND connection = '" + name.Replace("'", "''") + "'").Length > 0)
					return "RES_0672";
			}
			int value;
			foreach (TextBox box in new TextBox[] { txtBandwidth, txtLatency, txtUtilization })
				if (!int.TryParse(box.Text, out value) || value <= 0)
					return "RES_0673";
			return null;
		}
	}
}
