using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrareDor
{
	/// <summary>
	/// The new-scenario dialog fPredictEdit opens: a scenario name and its first end-user
	/// connection, saved through cSettings once check accepts them.
	/// </summary>
	public class fPredictScenario : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtScenario;
		private System.Windows.Forms.TextBox txtConnection;
		private System.Windows.Forms.TextBox txtBandwidth;
		private System.Windows.Forms.TextBox txtLatency;
		private System.Windows.Forms.TextBox txtUtilization;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		// *** USE RESOURCE MANAGER FOR ALL STRINGS
		System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;

		// constructor
		public fPredictScenario()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.txtScenario = addField(0, "RES_0651");
			this.txtConnection = addField(1, "RES_0652");
			this.txtBandwidth = addField(2, "RES_0653");
			this.txtLatency = addField(3, "RES_0654");
			this.txtUtilization = addField(4, "RES_0655");
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(168, 156);
			this.btnSave.Size = new System.Drawing.Size(88, 24);
			this.btnSave.Text = resx.GetString("RES_0656");
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(264, 156);
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.Text = resx.GetString("RES_0657");
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, 192);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = resx.GetString("RES_0650");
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

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				string refusal = check();
				if (refusal != null)
				{
					MessageBox.Show(this, resx.GetString(refusal), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				cSettings cls = new cSettings();
				cls.saveUserConnection(txtScenario.Text.Trim(), txtConnection.Text.Trim(), Convert.ToInt32(txtBandwidth.Text), Convert.ToInt32(txtLatency.Text), Convert.ToInt32(txtUtilization.Text), null);
				cls = null;
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception fe)
			{
				MessageBox.Show(fe.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// The key of the message refusing the input, or null when it can be saved: a name that is
		/// empty or already a scenario, an empty connection, or a value that is not a whole number
		/// above zero.
		/// </summary>
		private string check()
		{
			if (txtScenario.Text.Trim().Length == 0)
				return "RES_0658";
			using (DataSet ds = new cSettings().getDataSet())
				if (ds.Tables["scenarios"].Select("name = '" + txtScenario.Text.Trim().Replace("'", "''") + "'").Length > 0)
					return "RES_0671";
			if (txtConnection.Text.Trim().Length == 0)
				return "RES_0670";
			int value;
			foreach (TextBox box in new TextBox[] { txtBandwidth, txtLatency, txtUtilization })
				if (!int.TryParse(box.Text, out value) || value <= 0)
					return "RES_0673";
			return null;
		}
	}
}
