/*
 * Fills the About dialog's texts from resources and from the licence flags in the shared Singleton
 * when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using DrareDor.Properties;

namespace DrareDor
{
    /// <summary>
    /// The About dialog: product, version and the licences fMain.checkLicense found at start.
    /// </summary>
    public class fAbout : Form
    {
        ResourceManager resx = Resources.ResourceManager;
        Singleton sconn = Singleton.GetSingleton();

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Button bOK;

        public fAbout()
        {
            InitializeComponent();
        }

        private void fAbout_Load(object sender, EventArgs e)
        {
            try
            {
                //## Set UI
                Text = resx.GetString("RES_0607");
                bOK.Text = resx.GetString("RES_0014");
                lblProduct.Text = Application.ProductName;
                // The version shown is that of the executing assembly, formatted into the resource
                // string.
                lblVersion.Text = string.Format(resx.GetString("RES_0038"), Assembly.GetExecutingAssembly().GetName().Version);
                //## Active licences
                List<string> licenses = new List<string>();
                if (sconn.licenseEnterprise) licenses.Add(resx.GetString("RES_0001"));
                if (sconn.licenseExpert) licenses.Add(resx.GetString("RES_0045"));
                if (sconn.licenseOracle) licenses.Add(resx.GetString("RES_0046"));
                // With no licence flag set, one fallback text stands in for the list; otherwise
                // the names are joined with commas.
                if (licenses.Count == 0) licenses.Add(resx.GetString("RES_0254"));
                lblLicense.Text = string.Format(resx.GetString("RES_0224"), string.Join(", ", licenses));
            }
            catch (Exception ex)
            {
                // If any step fails, the error is shown and the dialog still opens. It keeps the
                // texts set before the failure and designer placeholders for the rest.
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// bOK is both AcceptButton and CancelButton, so Enter and Esc each close the dialog with
        /// DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(316, 24);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "lblProduct";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 44);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(316, 16);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "lblVersion";
            // 
            // lblLicense
            // 
            this.lblLicense.Location = new System.Drawing.Point(12, 66);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(316, 32);
            this.lblLicense.TabIndex = 2;
            this.lblLicense.Text = "lblLicense";
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(232, 106);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(96, 24);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "bOK";
            // 
            // fAbout
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bOK;
            this.ClientSize = new System.Drawing.Size(340, 142);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblLicense);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.fAbout_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
