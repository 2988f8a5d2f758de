using System;
using System.Windows.Forms;

namespace DrareDor
{
    /// <summary>
    /// The dialog the views host one control in: the caller sets Text, adds the control docked
    /// Fill and calls ShowDialog.
    /// </summary>
    public class fFrames : Form
    {
        public fFrames()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // fFrames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimizeBox = false;
            this.Name = "fFrames";
            this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(800, 500);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
