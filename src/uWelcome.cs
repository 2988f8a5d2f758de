/*
 * Shows a bold title docked at the top above a body of welcome text, both read from the resources
 * when the control loads.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using DrareDor.Properties;

namespace DrareDor
{
    /// <summary>
    /// The Welcome tab fMain opens at start and from Help.
    /// </summary>
    public class uWelcome : UserControl
    {
        ResourceManager resx = Resources.ResourceManager;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblWelcome;

        public uWelcome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent, replacing the designer's
        /// placeholder texts before the control is first shown.
        /// </summary>
        private void uWelcome_Load(object sender, EventArgs e)
        {
            //## Set UI
            lblTitle.Text = resx.GetString("RES_0139");
            lblWelcome.Text = resx.GetString("RES_0140");
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(552, 36);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "lblTitle";
            // 
            // lblWelcome
            // 
            this.lblWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWelcome.Location = new System.Drawing.Point(12, 48);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(552, 325);
            this.lblWelcome.TabIndex = 1;
            this.lblWelcome.Text = "lblWelcome";
            // 
            // uWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lblWelcome);
            this.Controls.Add(this.lblTitle);
            this.Name = "uWelcome";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.Size = new System.Drawing.Size(576, 385);
            this.Load += new System.EventHandler(this.uWelcome_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
