/*
 * Lets the user pick a product and type a key, then hands both to cLicense on Activate and reports
 * whether the key was accepted.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using DrareDor.Properties;

namespace DrareDor
{
    /// <summary>
    /// The product-key dialog (Help > Activate). cLicense writes an accepted key to the product's
    /// .lic file, which fMain.checkLicense reads at the next start.
    /// </summary>
    public class fActivate : Form
    {
        ResourceManager resx = Resources.ResourceManager;

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button bActivate;

        public fActivate()
        {
            InitializeComponent();
        }

        private void fActivate_Load(object sender, EventArgs e)
        {
            //## Set UI
            Text = resx.GetString("RES_0500");
            lblProduct.Text = resx.GetString("RES_0501");
            lblKey.Text = resx.GetString("RES_0267");
            bActivate.Text = resx.GetString("RES_0268");
            //## Products, in productid order
            cboProduct.Items.Add(resx.GetString("RES_0001"));
            cboProduct.Items.Add(resx.GetString("RES_0045"));
            cboProduct.Items.Add(resx.GetString("RES_0046"));
            // Selecting the first item up front keeps SelectedIndex off -1, so acceptKey gets a
            // product index even if the user never touches the list.
            cboProduct.SelectedIndex = 0;
        }

        private void bActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // An accepted key closes the dialog after the message. A rejected one leaves it
                // open so the user can correct the key and retry.
                if (acceptKey())
                {
                    MessageBox.Show(resx.GetString("RES_0502"), Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    Close();
                }
                else
                {
                    MessageBox.Show(resx.GetString("RES_0503"), Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Errors thrown while checking the key are shown, and the dialog stays open.
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The combo box index is passed as the product id, so the item order in fActivate_Load
        /// must match the ids cLicense expects. The key text goes exactly as typed, untrimmed.
        /// </summary>
        private bool acceptKey()
        {
            //## Check the key for the chosen product; an accepted key is saved to its .lic file
            return new cLicense().IsProductKeyValid(txtKey.Text, cboProduct.SelectedIndex);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// bActivate is the AcceptButton, so Enter submits the key. No CancelButton is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.bActivate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(12, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(90, 13);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "lblProduct";
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.Location = new System.Drawing.Point(108, 12);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(220, 21);
            this.cboProduct.TabIndex = 1;
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 45);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(90, 13);
            this.lblKey.TabIndex = 2;
            this.lblKey.Text = "lblKey";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(108, 42);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(220, 20);
            this.txtKey.TabIndex = 3;
            // 
            // bActivate
            // 
            this.bActivate.Location = new System.Drawing.Point(232, 76);
            this.bActivate.Name = "bActivate";
            this.bActivate.Size = new System.Drawing.Size(96, 24);
            this.bActivate.TabIndex = 4;
            this.bActivate.Text = "bActivate";
            this.bActivate.Click += new System.EventHandler(this.bActivate_Click);
            // 
            // fActivate
            // 
            this.AcceptButton = this.bActivate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 112);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cboProduct);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.bActivate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fActivate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.fActivate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
