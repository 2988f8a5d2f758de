/*
 * Lets the user keep a list of port and protocol pairs next to a fixed list of reserved ports.
 * Load localizes the captions, builds the columns of both list views, fills the protocol choices,
 * loads the saved pairs from the "ports" table of the cSettings data set, and then fills
 * reservedPorts. bAdd_Click refuses any port found in reservedPorts or already in the user list,
 * and bRemove_Click deletes the selected row after a Yes answer. When the form closes, the list is
 * flattened into two parallel string arrays that are stored on the Singleton and handed to
 * cSettings.addUserDefinedPorts. Each helper catches its own exceptions and shows them with the
 * RES_0005 caption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Data.SqlClient;

namespace DrareDor {
	public partial class fConfigure : System.Windows.Forms.Form {
		// Fields
		private ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;
		/// <summary>
		/// Shared object returned by Singleton.GetSingleton; updateUserDefinedPorts overwrites its
		/// userPort and userProtocol arrays each time the form closes.
		/// </summary>
		private Singleton sconn = Singleton.GetSingleton();
		/// <summary>
		/// 1030 slots: the 30 single reserved ports go in slots 0 to 29, and the range 8000 to 8999
		/// takes slots 30 to 1029. Until getReservedPorts runs, every slot is zero, which nPort can
		/// never hold because its Minimum is 1.
		/// </summary>
		private decimal[] reservedPorts = new decimal[1030];

		// Constructor for the class
		public fConfigure() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The wait cursor is reset both on success and in the catch. The helpers called here
		/// swallow their own errors, so this catch sees only failures raised directly in this
		/// method.
		/// </summary>
		private void fConfigure_Load(object sender, System.EventArgs e) {
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try {
				localizeUI();

				// Prep the User Defined list view
				this.lvUserDefined.Columns.Clear();
				this.lvUserDefined.Columns.Add(resx.GetString("RES_0262"));		// Port
				this.lvUserDefined.Columns.Add(resx.GetString("RES_0103"));		// Protocol
                // The two columns take 40% and 45% of the control width. For example, a width of
                // 171 gives 68.4, which rounds to 68, and 76.95, which rounds to 77.
                this.lvUserDefined.Columns[0].Width = System.Convert.ToInt32(this.lvUserDefined.Width * .40);
				this.lvUserDefined.Columns[1].Width = System.Convert.ToInt32(this.lvUserDefined.Width * .45);

				// Prep the Reserved list view
				this.lvReserved.Columns.Clear();
				this.lvReserved.Columns.Add(resx.GetString("RES_0262"));		// Port
				this.lvReserved.Columns.Add(resx.GetString("RES_0103"));		// Protocol
                this.lvReserved.Columns[0].Width = System.Convert.ToInt32(this.lvReserved.Width * .40);
				this.lvReserved.Columns[1].Width = System.Convert.ToInt32(this.lvReserved.Width * .45);

				// Add the protocols to the combobox
				this.cboProtocol.Items.Add("HTTP");
				this.cboProtocol.Items.Add("HTTPS");
				this.cboProtocol.Items.Add("MSSQL");
				this.cboProtocol.Items.Add("MYSQL");
				// Selecting the first entry means cboProtocol.Text reads "HTTP" until the user
				// changes it, and bAdd_Click copies that text into the new row.
				this.cboProtocol.SelectedIndex = 0;

				// Get the user defined port list
				this.getUserDefinedPorts();

				// Create the list of reserved ports
				this.getReservedPorts();

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			} catch (System.Exception err) {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Event handlers
		private void fConfigure_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// Runs on every close, whether from bClose or the title bar. The list is saved
			// unconditionally and the close is never cancelled.
			this.updateUserDefinedPorts();
		}

		private void bClose_Click (object sender, System.EventArgs e) {
			this.Close();
		}

		private void bAdd_Click(object sender, System.EventArgs e) {
			try {
				int i; 

				// Check the reserved list to ensure that we are not trying to add any ports that the application uses
				for (i = 0; i <= this.reservedPorts.GetUpperBound(0); i++) { 
					if (this.nPort.Value == this.reservedPorts[i]) {
						MessageBox.Show("The port you selected is a Reserved Port that " + Application.ProductName + " uses to decode traffic.  Please select another port.", "Reserved Port", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}

				// Check to see if the user has specified a port already added
				for (i=0; i < this.lvUserDefined.Items.Count; i++) {
					// Item text is parsed back to an int. A saved row whose text is not a number
					// throws a FormatException, which the catch below shows instead of adding the
					// port.
					if (Convert.ToInt32(this.lvUserDefined.Items[i].Text) == this.nPort.Value) {
						MessageBox.Show("This port is already configured as a user defined port.  Please remove this port from the user defined list or select another port.", "User Defined Port", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}


				// Ok to add
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
				item.Text = this.nPort.Value.ToString ();
				item.SubItems.Add(this.cboProtocol.Text);

				// Once getUserDefinedPorts has set Sorting to Ascending, the new row is placed
				// among the others by its text.
				this.lvUserDefined.Items.Add(item);
			} catch (System.Exception err) {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
		}

		private void bRemove_Click(object sender, System.EventArgs e) {
			try {
				// MultiSelect is off, so at most one row is selected and index 0 below is that
				// row.
				if (this.lvUserDefined.SelectedItems.Count < 1) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					MessageBox.Show("Please select a User Defined Port before attempting to remove it.", "User Defined Port", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				DialogResult res;
				// The confirmation is owned by this form. Only a Yes answer removes the row; No
				// leaves the list unchanged.
				res = MessageBox.Show(this,"Are you sure you want to remove the User Defined Port " + this.lvUserDefined.SelectedItems[0].Text + "?", "User Defined Port", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (res == DialogResult.Yes) {
					this.lvUserDefined.SelectedItems[0].Remove();
				}
			} catch (System.Exception err) {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Methods

		// Localize all resx strings
		private void localizeUI() {
			try {
				// Every caption comes from the shared resource manager, so a failure on any key
				// skips the captions after it but still lets Load go on.
				this.Text = resx.GetString("RES_0263");

				this.txtUserDefined.Text = resx.GetString("RES_0264");
				this.txtReserved.Text = resx.GetString("RES_0265");

				this.lblPort.Text = resx.GetString("RES_0262");		// Port
				this.lblProtocol.Text = resx.GetString("RES_0103");	// Protocol

				this.bClose.Text = resx.GetString("RES_0261");		// Close
				this.bAdd.Text = resx.GetString("RES_0601");		// Add
				this.bRemove.Text = resx.GetString("RES_0260");		// Remove
			} catch (System.Exception err) {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Build the list of reserved ports
		private void getReservedPorts() {
			// Each entry adds one display row and its numeric slots. A range row such as "20-21"
			// fills two consecutive slots. A new single port needs a free slot, which means
			// growing the array and moving the range loop's starting index.
			try {
				// Hard coded list
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
				item.Text = "20-21";
				item.SubItems.Add("FTP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[0] = 20;
				this.reservedPorts[1] = 21;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "22";
				item.SubItems.Add("SSH");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[2] = 22;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "23";
				item.SubItems.Add("SMTP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[3] = 23;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "25";
				item.SubItems.Add("SMTP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[4] = 25;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "42";
				item.SubItems.Add("WINSDB");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[5] = 42;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "80";
				item.SubItems.Add("HTTP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[6] = 80;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "110";
				item.SubItems.Add("POP3");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[7] = 110;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "119";
				item.SubItems.Add("NNTP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[8] = 119;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "137";
				item.SubItems.Add("WINSDNS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[9] = 137;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "143";
				item.SubItems.Add("IMAP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[10] = 143;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "389";
				item.SubItems.Add("LDAP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[11] = 389;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "443";
				item.SubItems.Add("HTTPS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[12] = 443;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "445";
				item.SubItems.Add("MSDS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[13] = 445;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "458";
				item.SubItems.Add("AQT");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[14] = 458;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "546-547";
				item.SubItems.Add("DHCP");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[15] = 546;
				this.reservedPorts[16] = 547;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "563";
				item.SubItems.Add("POPSSL");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[17] = 563;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "569";
				item.SubItems.Add("MSN");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[18] = 569;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "636";
				item.SubItems.Add("LDAPSSL");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[19] = 636;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "993";
				item.SubItems.Add("IMAPSSL");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[20] = 993;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "995";
				item.SubItems.Add("POPSSL");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[21] = 995;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "1433";
				item.SubItems.Add("MSSQL");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[22] = 1433;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "1494";
				item.SubItems.Add("TS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[23] = 1494;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "1503";
				item.SubItems.Add("TS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[24] = 1503;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "1521";
				item.SubItems.Add("ORACLE");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[25] = 1521;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "1720";
				item.SubItems.Add("TS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[26] = 1720;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "1731";
				item.SubItems.Add("TS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[27] = 1731;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "3306";
				item.SubItems.Add("MYSQL");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[28] = 3306;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "3389";
				item.SubItems.Add("TS");
				this.lvReserved.Items.Add(item);
				this.reservedPorts[29] = 3389;

				item = new System.Windows.Forms.ListViewItem();
				item.Text = "8000-8999";
				item.SubItems.Add("HTTP");
				this.lvReserved.Items.Add(item);
				decimal icntr = 8000;
				// Slot 30 gets 8000 and each following slot one more, so slot 1029 ends at 8999
				// and the whole array is filled.
				for (int i = 30; i < 1030; i++) {
					this.reservedPorts[i] = icntr;
					icntr++;
				}
			} catch (System.Exception err) {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Get the user defined ports from the settings
		private void getUserDefinedPorts() {
			try {
                // clear the list
				this.lvUserDefined.Items.Clear();

				// Get the dataset
				cSettings settings = new cSettings();
				// Column 0 of each "ports" row becomes the port text and column 1 the protocol,
				// the same layout that updateUserDefinedPorts writes back.
				using (DataSet dsPorts = settings.getDataSet()) {
					using (DataTableReader dtrPorts = dsPorts.CreateDataReader(dsPorts.Tables["ports"])) {
						if (dtrPorts.HasRows) {
							while(dtrPorts.Read ()) {
								System.Windows.Forms.ListViewItem item;
								item = new System.Windows.Forms.ListViewItem();
								item.Text = dtrPorts.GetValue(0).ToString();
								item.SubItems.Add(dtrPorts.GetValue(1).ToString());
						
								this.lvUserDefined.Items.Add(item);
							}
						}
						dtrPorts.Close();
					}
				}
				settings = null;
				
				// The sort compares item text as strings, not numbers, so "443" is placed before
				// "80".
				this.lvUserDefined.Sorting =  System.Windows.Forms.SortOrder.Ascending;
				this.lvUserDefined.Sort();
			} catch (System.Exception err) {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		// Write user defined ports to the settings
		private void updateUserDefinedPorts() {
			try {
				// Starting from null works because concatenating null yields an empty string, so
				// the first row gives for example "81,".
				string ports = null;
				string protocols = null;
				int i;
				// ports collects each item's port text and protocols its protocol, so userPort
				// holds port numbers and userProtocol protocol names, index for index.
				for (i = 0; i < this.lvUserDefined.Items.Count;i++) {
					ports = ports + this.lvUserDefined.Items[i].Text + ",";
					protocols = protocols + this.lvUserDefined.Items[i].SubItems[1].Text + ",";
				}
				// Get rid of the last comma
				if (this.lvUserDefined.Items.Count > 0) {
					// Trim drops the trailing comma before splitting. For example, rows 81/HTTP
					// and 3307/MYSQL give "81,3307," and then the arrays ["81","3307"] and
					// ["HTTP","MYSQL"].
					ports = ports.Trim(',');
					protocols = protocols.Trim(',');
					this.sconn.userProtocol = protocols.Split(',');
					this.sconn.userPort = ports.Split(',');
				} else {
					// An empty list stores null for both arrays rather than empty arrays, and
					// those nulls are passed on to cSettings.
					this.sconn.userProtocol = null;
					this.sconn.userPort = null;
				}

				// Call the cSettings class
				cSettings settings = new cSettings();
				// Passes the same arrays just stored on sconn, so the saved settings and the
				// shared object hold the same values.
				settings.addUserDefinedPorts(this.sconn.userPort, this.sconn.userProtocol);
				
				// Clean up
				settings = null;
				ports = null;
				protocols = null;
			} catch (System.Exception err) {
				MessageBox.Show(err.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}
	}
}
