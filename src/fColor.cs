/*
 * Keeps a list of protocol names, each paired with a background color, stored through cSettings
 * and shown in the one-column gProtocol grid. refreshColors rebuilds the grid from loadColors on
 * load and after a successful add or remove, while Edit recolors the selected cell in place. The
 * Add path takes a name from txtProtocol and a color from lblColor. lblColor does double duty: its
 * BackColor holds the picked color, and non-empty Text means no color has been picked yet.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using System.Resources;

namespace DrareDor
{
	/// <summary>
	/// Summary description for fColor.
	/// </summary>
	public class fColor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bClose;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblMessage2;
		private System.Windows.Forms.Button bEdit;
		private System.Windows.Forms.Button bRemove;
		private C1.Win.C1FlexGrid.C1FlexGrid gProtocol;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bColor;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Label lblProtocol;
		private System.Windows.Forms.TextBox txtProtocol;
		private System.Windows.Forms.Button bAdd;
		private System.Windows.Forms.Label lblMessage1;
		ResourceManager resx = Properties.Resources.ResourceManager;
		Singleton sconn = Singleton.GetSingleton();

		public fColor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fColor_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try{
				refreshColors();
				// Gives bClose the look of the default button.
				bClose.NotifyDefault(true);

				bAdd.Text = resx.GetString("RES_0601");
				bEdit.Text = resx.GetString("RES_0602");
				bRemove.Text = resx.GetString("RES_0603");

				bClose.Text = resx.GetString("RES_0129");

				lblColor.Text = resx.GetString("RES_0604");
				lblProtocol.Text = resx.GetString("RES_0605");
				lblMessage1.Text = resx.GetString("RES_0606");
				lblMessage2.Text = resx.GetString("RES_0107");

				Cursor.Current = Cursors.Default;
			}catch(Exception ex){
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void bClose_Click(object sender, System.EventArgs e)
		{
			Close();	
		}

		private void bColor_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			try{
				ColorDialog cDialog = new ColorDialog();

				cDialog.AllowFullOpen = true;
				cDialog.AnyColor = true;
				cDialog.FullOpen = true;
				cDialog.ShowHelp = false;
				// The dialog opens on the grid's back color, not on any color already picked into
				// lblColor.
				cDialog.Color = gProtocol.BackColor;
				if(cDialog.ShowDialog() == DialogResult.OK){
					lblColor.BackColor = cDialog.Color;
					// Clearing the text is what marks a color as chosen; bAdd_Click refuses to add
					// while lblColor still has text.
					lblColor.Text = "";
				}
				Cursor.Current = Cursors.Default;
			}catch(Exception ex){
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void bAdd_Click(object sender, System.EventArgs e)
		{
			try{
				// An empty name stops here before the stored list is read.
				if(txtProtocol.TextLength < 1){
					MessageBox.Show(resx.GetString("RES_0613"),resx.GetString("RES_0615"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}

				if(lblColor.Text.Length > 0){
					MessageBox.Show(resx.GetString("RES_0612"),resx.GetString("RES_0614"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}

				cSettings settings = new cSettings();
				using(DataSet myDataSet = settings.loadColors()){

					// Duplicate check against column 0 of the "colors" table, comparing both sides
					// upper-cased, so a stored "Http" blocks a new "HTTP".
					foreach(DataRow row in myDataSet.Tables["colors"].Rows){
						if(row[0].ToString().ToUpper() == txtProtocol.Text.Trim().ToUpper()){
							Cursor.Current = Cursors.Default;
							MessageBox.Show(resx.GetString("RES_0610"),resx.GetString("RES_0611"),MessageBoxButtons.OK,MessageBoxIcon.Information);
							return;
						}
					}
					// The color is stored as its ARGB integer, which refreshColors turns back with
					// Color.FromArgb; opaque red, 0xFFFF0000, is stored as -65536.
					settings.addColor(txtProtocol.Text.Trim().ToUpper(),lblColor.BackColor.ToArgb());
				}
				settings = null;
				txtProtocol.Clear();
				// Resets lblColor to lblProtocol's background and restores the placeholder text,
				// so the next Add needs a fresh color pick.
				lblColor.BackColor = lblProtocol.BackColor;
				lblColor.Text = resx.GetString("RES_0604");
				refreshColors();
			}catch(Exception ex){
				// The same reset runs on failure, so a failed add leaves no half-filled inputs
				// behind.
				txtProtocol.Clear();
				lblColor.BackColor = lblProtocol.BackColor;
				lblColor.Text = resx.GetString("RES_0604");
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}


		}

		private void bEdit_Click(object sender, System.EventArgs e)
		{
			try{ 
				ColorDialog cDialog = new ColorDialog();

				cDialog.AllowFullOpen = true;
				cDialog.AnyColor = true;
				cDialog.FullOpen = true;
				cDialog.ShowHelp = false;
				// Starts the dialog from the color of the selected row's cell; gProtocol.Row is
				// that row.
				cDialog.Color = gProtocol.GetCellStyle(gProtocol.Row,0).BackColor;
				if(cDialog.ShowDialog() == DialogResult.OK){
					cSettings settings = new cSettings();
					// Single quotes in the name are doubled before the call, so O'X is passed as
					// O''X.
					settings.editColor(gProtocol.GetDataDisplay(gProtocol.Row,0).Replace("'","''"),cDialog.Color.ToArgb());
					// Each protocol has its own named style, so changing this style's color
					// recolors only that row without reloading the grid.
					gProtocol.GetCellStyle(gProtocol.Row,0).BackColor = cDialog.Color;
				}
			}catch(Exception ex){
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void bRemove_Click(object sender, System.EventArgs e)
		{
			try{
				// Button2 makes No the default answer, so pressing Enter does not delete.
				DialogResult dialogResult = MessageBox.Show(this,string.Format(resx.GetString("RES_0608"),gProtocol.GetDataDisplay(gProtocol.Row,0)),
					resx.GetString("RES_0609"),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
				if (dialogResult == DialogResult.Yes){		
					cSettings settings = new cSettings();
					settings.delColor(gProtocol.GetDataDisplay(gProtocol.Row,0).Replace("'","''"));
					settings = null;
					refreshColors();
				}
			}catch(Exception ex){
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void refreshColors(){
			try{

				// Row 0 is the header; with Count 4 this removes the three data rows starting at
				// row 1.
				if(gProtocol.Rows.Count > 1){
					gProtocol.Rows.RemoveRange(1,gProtocol.Rows.Count - 1);
				}
				// Clears the remaining cell contents and styles before the header caption is
				// written back.
				gProtocol.Clear(ClearFlags.All);
				gProtocol.SetData(0,0, resx.GetString("RES_0103"),false);

				using(DataSet myDataSet = new cSettings().loadColors()){
					int count = 1;
					foreach(DataRow row in myDataSet.Tables["colors"].Rows){
						gProtocol.Rows.Add();
						gProtocol.SetData(count,0,row[0].ToString(),false);
						// A style named after the protocol carries that row's color, which
						// bEdit_Click later changes through GetCellStyle.
						gProtocol.Styles.Add(row[0].ToString());
						// Column 1 holds the ARGB integer, read through its string form.
						gProtocol.Styles[row[0].ToString()].BackColor = Color.FromArgb(Convert.ToInt32(row[1].ToString()));
						gProtocol.SetCellStyle(count,0,gProtocol.Styles[row[0].ToString()]);
						count++;
					}
				}
				// Rows are filled in load order with count tracking the row index, then sorted
				// ascending by name.
				gProtocol.Sort(SortFlags.Ascending,0);
				Cursor.Current = Cursors.Default;
			}catch(Exception ex){
				MessageBox.Show(ex.Message,resx.GetString("RES_0005"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void gProtocol_AfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Rows.Count includes the header, so more than one row means at least one protocol
			// exists to edit or delete.
			if(gProtocol.Rows.Count > 1){
				bEdit.Enabled = true;
				bRemove.Enabled = true;
			}else{
				bEdit.Enabled = false;
				bRemove.Enabled = false;
			}
		}
		

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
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
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.bClose = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblMessage2 = new System.Windows.Forms.Label();
			this.bEdit = new System.Windows.Forms.Button();
			this.bRemove = new System.Windows.Forms.Button();
			this.gProtocol = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bColor = new System.Windows.Forms.Button();
			this.lblColor = new System.Windows.Forms.Label();
			this.lblProtocol = new System.Windows.Forms.Label();
			this.txtProtocol = new System.Windows.Forms.TextBox();
			this.bAdd = new System.Windows.Forms.Button();
			this.lblMessage1 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gProtocol)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bClose
			// 
			this.bClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bClose.Location = new System.Drawing.Point(183, 346);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(96, 24);
			this.bClose.TabIndex = 39;
			this.bClose.Text = "OK";
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblMessage2);
			this.groupBox2.Controls.Add(this.bEdit);
			this.groupBox2.Controls.Add(this.bRemove);
			this.groupBox2.Controls.Add(this.gProtocol);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(7, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(272, 196);
			this.groupBox2.TabIndex = 41;
			this.groupBox2.TabStop = false;
			// 
			// lblMessage2
			// 
			this.lblMessage2.Location = new System.Drawing.Point(8, 16);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(260, 36);
			this.lblMessage2.TabIndex = 50;
			this.lblMessage2.Text = "Select a protocol, click Edit to change the color or click Delete to remove the p" +
				"rotocol from the list.";
			// 
			// bEdit
			// 
			this.bEdit.Enabled = false;
			this.bEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bEdit.Location = new System.Drawing.Point(164, 60);
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size(96, 24);
			this.bEdit.TabIndex = 5;
			this.bEdit.Text = "Edit";
			this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
			// 
			// bRemove
			// 
			this.bRemove.Enabled = false;
			this.bRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bRemove.Location = new System.Drawing.Point(164, 90);
			this.bRemove.Name = "bRemove";
			this.bRemove.Size = new System.Drawing.Size(96, 24);
			this.bRemove.TabIndex = 6;
			this.bRemove.Text = "Delete";
			this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
			// 
			// gProtocol
			// 
			this.gProtocol.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.gProtocol.AllowEditing = false;
			this.gProtocol.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.gProtocol.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.gProtocol.ColumnInfo = "1,0,0,0,0,85,Columns:";
			this.gProtocol.ExtendLastCol = true;
			this.gProtocol.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.gProtocol.Location = new System.Drawing.Point(8, 60);
			this.gProtocol.Name = "gProtocol";
			this.gProtocol.Rows.Count = 1;
			this.gProtocol.Rows.DefaultSize = 17;
			this.gProtocol.Rows.MinSize = 18;
			this.gProtocol.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gProtocol.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.gProtocol.Size = new System.Drawing.Size(148, 128);
			this.gProtocol.TabIndex = 4;
			this.gProtocol.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.gProtocol_AfterRowColChange);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.bColor);
			this.groupBox1.Controls.Add(this.lblColor);
			this.groupBox1.Controls.Add(this.lblProtocol);
			this.groupBox1.Controls.Add(this.txtProtocol);
			this.groupBox1.Controls.Add(this.bAdd);
			this.groupBox1.Controls.Add(this.lblMessage1);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(7, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 136);
			this.groupBox1.TabIndex = 40;
			this.groupBox1.TabStop = false;
			// 
			// bColor
			// 
			this.bColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bColor.Location = new System.Drawing.Point(128, 100);
			this.bColor.Name = "bColor";
			this.bColor.Size = new System.Drawing.Size(28, 24);
			this.bColor.TabIndex = 2;
			this.bColor.Text = "...";
			this.bColor.Click += new System.EventHandler(this.bColor_Click);
			// 
			// lblColor
			// 
			this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblColor.Location = new System.Drawing.Point(8, 102);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(116, 20);
			this.lblColor.TabIndex = 46;
			this.lblColor.Text = "Pick a color...";
			this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProtocol
			// 
			this.lblProtocol.AutoSize = true;
			this.lblProtocol.Location = new System.Drawing.Point(8, 52);
			this.lblProtocol.Name = "lblProtocol";
			this.lblProtocol.Size = new System.Drawing.Size(49, 13);
			this.lblProtocol.TabIndex = 45;
			this.lblProtocol.Text = "Protocol:";
			// 
			// txtProtocol
			// 
			this.txtProtocol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtProtocol.Location = new System.Drawing.Point(8, 72);
			this.txtProtocol.Name = "txtProtocol";
			this.txtProtocol.Size = new System.Drawing.Size(148, 20);
			this.txtProtocol.TabIndex = 1;
			this.txtProtocol.WordWrap = false;
			// 
			// bAdd
			// 
			this.bAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bAdd.Location = new System.Drawing.Point(164, 69);
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(96, 24);
			this.bAdd.TabIndex = 3;
			this.bAdd.Text = "Add";
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// lblMessage1
			// 
			this.lblMessage1.Location = new System.Drawing.Point(8, 16);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(260, 32);
			this.lblMessage1.TabIndex = 37;
			this.lblMessage1.Text = "To color a protocol, enter a protocol name and pick a color from the color dialog" +
				".  Then click Add.";
			// 
			// fColor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 374);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fColor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Color Protocol";
			this.Load += new System.EventHandler(this.fColor_Load);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gProtocol)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
