/*
 * Hosts a WebBrowser docked to fill the control and starts loading the given URL as soon as the
 * control is built; nothing else here reads or changes the browser.
 */
using System;
using System.Windows.Forms;

namespace DrareDor
{
    /// <summary>
    /// A web page in a tab or in fFrames: the help pages and the status-code help.
    /// </summary>
    public class uWeb : UserControl
    {
        private System.Windows.Forms.WebBrowser webBrowser;

        public uWeb(string url)
        {
            InitializeComponent();
            //## Open the page
            webBrowser.Navigate(url);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(576, 385);
            this.webBrowser.TabIndex = 0;
            // 
            // uWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser);
            this.Name = "uWeb";
            this.Size = new System.Drawing.Size(576, 385);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
