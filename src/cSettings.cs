using System;
using System.IO;
using System.Data;

namespace DrareDor
{
	/// <summary>
	/// The user settings, kept in ns.config.xml in the user data folder. Every getter reads the
	/// file into a fresh DataSet and every change writes the whole set back at once. A missing or
	/// unreadable file gives the defaults.
	/// </summary>
	internal class cSettings
	{
		// Singleton
		Singleton sconn = Singleton.GetSingleton();

		// fMain deletes a settings file whose release is below 5.
		private const string RELEASE = "5";

		// The grid column names each module gives its bound columns, in their bound order.
		private static readonly string[] objectColumns = { "filename", "extension", "object_name", "error", "error_code", "error_desc", "protocol", "size", "throughput", "duration_time", "server_time", "network_time", "total_frames", "request_frame", "response_frame", "request_start_time", "response_start_time", "response_end_time", "request_name", "request_ip", "request_port", "response_name", "response_ip", "response_port", "sequence", "acknowledgement" };
		private static readonly string[] modules = { "analyze", "traffic", "map", "predict", "rptappthru", "rpterrors", "rptobjthru", "rpttopten" };
		private static readonly string[][] moduleColumns = {
			objectColumns,
			new string[] { "filename", "frame", "start_time", "end_time", "delay", "size", "payload", "security", "protocol", "source_name", "source_ip", "source_port", "destination_name", "destination_ip", "destination_port", "sequence", "acknowledgement", "description", "contentOffset", "contentSize" },
			new string[] { "filename", "segment", "protocol", "errors", "roundtrips", "size", "throughput", "frames", "duration", "start_time", "end_time", "ip1", "host1", "ip2", "host2" },
			new string[] { "name", "response", "pdelay", "bdelay", "rdelay", "bandwidth", "latency", "utilization" },
			new string[] { "filename", "segment", "host1", "ip1", "host2", "ip2", "timeline", "arrival", "size", "throughput" },
			objectColumns,
			objectColumns,
			objectColumns };

		public cSettings()
		{

		}

		#region file

		private string fileName
		{
			get { return Path.Combine(sconn.userPath, "ns.config.xml"); }
		}

		/// <summary>
		/// A fresh copy of every settings table: the file's content, or the defaults when the file
		/// is missing or unreadable.
		/// </summary>
		public DataSet getDataSet()
		{
			DataSet ds = createTables();
			if (File.Exists(fileName))
			{
				try
				{
					//## Read the rows into the tables built here, so every table exists even empty
					ds.ReadXml(fileName, XmlReadMode.IgnoreSchema);
					return ds;
				}
				catch (Exception)
				{
					//## Unreadable: start again from the defaults
					ds.Dispose();
					ds = createTables();
				}
			}
			addDefaults(ds);
			return ds;
		}

		private void save(DataSet ds)
		{
			// The schema keeps the empty tables in the file.
			ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
		}

		private DataSet createTables()
		{
			DataSet ds = new DataSet("settings");
			DataTable t = ds.Tables.Add("setting");
			t.Columns.Add("section");
			t.Columns.Add("key");
			t.Columns.Add("value");
			t = ds.Tables.Add("ports");
			t.Columns.Add("port");
			t.Columns.Add("protocol");
			t = ds.Tables.Add("scenarios");
			t.Columns.Add("name");
			t.Columns.Add("connection");
			t.Columns.Add("bandwidth", typeof(int));
			t.Columns.Add("latency", typeof(int));
			t.Columns.Add("utilization", typeof(int));
			t.Columns.Add("settings_id", typeof(int)).AutoIncrement = true;
			t = ds.Tables.Add("colors");
			t.Columns.Add("protocol");
			t.Columns.Add("argb", typeof(int));
			ds.Tables.Add("team").Columns.Add("email");
			foreach (string module in modules)
			{
				t = ds.Tables.Add(module);
				t.Columns.Add("column");
				t.Columns.Add("position", typeof(int));
				t.Columns.Add("visible", typeof(bool));
			}
			return ds;
		}

		private void addDefaults(DataSet ds)
		{
			//## Scalars
			set(ds, RELEASE, "version", "release");
			set(ds, "50", "left", "window");
			set(ds, "50", "top", "window");
			set(ds, "1024", "width", "window");
			set(ds, "700", "height", "window");
			set(ds, "220", "dock", "window");
			set(ds, "0", "contents", "decode");
			set(ds, "False", "log", "misc");
			set(ds, "25", "mailport", "misc");
			//## One scenario: connection, bandwidth Kbps, latency ms, utilization %
			DataTable t = ds.Tables["scenarios"];
			t.Rows.Add("Default", "Modem 56K", 56, 150, 100);
			t.Rows.Add("Default", "DSL", 1536, 40, 100);
			t.Rows.Add("Default", "T1", 1544, 20, 100);
			t.Rows.Add("Default", "LAN", 102400, 1, 100);
			//## Every grid column visible, in its bound place
			for (int m = 0; m < modules.Length; m++)
				for (int i = 0; i < moduleColumns[m].Length; i++)
					ds.Tables[modules[m]].Rows.Add(moduleColumns[m][i], i, true);
		}

		// A quoted literal for DataTable.Select.
		private static string quote(string text)
		{
			return "'" + text.Replace("'", "''") + "'";
		}

		private DataRow find(DataSet ds, string key, string section)
		{
			foreach (DataRow row in ds.Tables["setting"].Rows)
				if (row["key"].ToString() == key && row["section"].ToString() == section)
					return row;
			return null;
		}

		// Deletes the rows of table that filter selects, and saves.
		private void deleteRows(string table, string filter)
		{
			using (DataSet ds = getDataSet())
			{
				foreach (DataRow row in ds.Tables[table].Select(filter))
					row.Delete();
				save(ds);
			}
		}

		private void set(DataSet ds, string value, string key, string section)
		{
			DataRow row = find(ds, key, section);
			if (row == null)
				ds.Tables["setting"].Rows.Add(section, key, value);
			else
				row["value"] = value;
		}

		#endregion

		#region scalars

		/// <summary>
		/// The value saved under section/key, or null when none is.
		/// </summary>
		public string loadSetting(string key, string section)
		{
			using (DataSet ds = getDataSet())
			{
				DataRow row = find(ds, key, section);
				return row == null ? null : row["value"].ToString();
			}
		}

		public void saveSetting(string value, string key, string section)
		{
			using (DataSet ds = getDataSet())
			{
				set(ds, value, key, section);
				save(ds);
			}
		}

		public int getReleaseVersion()
		{
			return Convert.ToInt32(loadSetting("version", "release"));
		}

		/// <summary>
		/// key: left, top, width, height or dock (the splitter distance).
		/// </summary>
		public int loadWindow(string key)
		{
			return Convert.ToInt32(loadSetting(key, "window"));
		}

		public void saveWindow(int left, int top, int width, int height, int dock)
		{
			using (DataSet ds = getDataSet())
			{
				set(ds, left.ToString(), "left", "window");
				set(ds, top.ToString(), "top", "window");
				set(ds, width.ToString(), "width", "window");
				set(ds, height.ToString(), "height", "window");
				set(ds, dock.ToString(), "dock", "window");
				save(ds);
			}
		}

		/// <summary>
		/// 0 shows the frame contents as text, 1 as hex.
		/// </summary>
		public int loadFrameContents()
		{
			return Convert.ToInt32(loadSetting("contents", "decode"));
		}

		public void saveFrameContents(int contents)
		{
			saveSetting(contents.ToString(), "contents", "decode");
		}

		#endregion

		#region tables

		public DataSet loadColors()
		{
			return getDataSet();
		}

		public void addColor(string protocol, int argb)
		{
			using (DataSet ds = getDataSet())
			{
				ds.Tables["colors"].Rows.Add(protocol, argb);
				save(ds);
			}
		}

		/// <summary>
		/// protocol comes with its quotes already doubled (fColor), as a Select literal.
		/// </summary>
		public void editColor(string protocol, int argb)
		{
			using (DataSet ds = getDataSet())
			{
				foreach (DataRow row in ds.Tables["colors"].Select("protocol = '" + protocol + "'"))
					row["argb"] = argb;
				save(ds);
			}
		}

		public void delColor(string protocol)
		{
			deleteRows("colors", "protocol = '" + protocol + "'");
		}

		/// <summary>
		/// Replaces the user-defined ports with the pairs given; null arrays leave none.
		/// </summary>
		public void addUserDefinedPorts(string[] ports, string[] protocols)
		{
			using (DataSet ds = getDataSet())
			{
				ds.Tables["ports"].Clear();
				if (ports != null)
					for (int i = 0; i < ports.Length; i++)
						ds.Tables["ports"].Rows.Add(ports[i], protocols[i]);
				save(ds);
			}
		}

		public void delScenario(string scenario)
		{
			deleteRows("scenarios", "name = " + quote(scenario));
		}

		public void deleteUserConnection(string scenario, string connection)
		{
			deleteRows("scenarios", "name = " + quote(scenario) + " AND connection = " + quote(connection));
		}

		/// <summary>
		/// Adds the connection to the scenario (oldConnection null, which also makes a new
		/// scenario) or replaces the connection named oldConnection.
		/// </summary>
		public void saveUserConnection(string scenario, string connection, int bandwidth, int latency, int utilization, string oldConnection)
		{
			using (DataSet ds = getDataSet())
			{
				DataTable t = ds.Tables["scenarios"];
				if (oldConnection == null)
					t.Rows.Add(scenario, connection, bandwidth, latency, utilization);
				else
					foreach (DataRow row in t.Select("name = " + quote(scenario) + " AND connection = " + quote(oldConnection)))
					{
						row["connection"] = connection;
						row["bandwidth"] = bandwidth;
						row["latency"] = latency;
						row["utilization"] = utilization;
					}
				save(ds);
			}
		}

		/// <summary>
		/// The column layout tables, one per module (column, position, visible).
		/// </summary>
		public DataSet loadColumns(string module)
		{
			return getDataSet();
		}

		public void saveColumn(string module, string column, bool visible)
		{
			using (DataSet ds = getDataSet())
			{
				foreach (DataRow row in ds.Tables[module].Select("column = " + quote(column)))
					row["visible"] = visible;
				save(ds);
			}
		}

		public void addTeamMember(string email)
		{
			using (DataSet ds = getDataSet())
			{
				ds.Tables["team"].Rows.Add(email);
				save(ds);
			}
		}

		public void delTeamMember(string email)
		{
			deleteRows("team", "email = " + quote(email));
		}

		#endregion
	}
}
