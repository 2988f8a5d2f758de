/*
 * Tests cSettings and the scenario and connection dialogs against a fresh user folder for each
 * test. Each test writes through a cSettings instance or a dialog, then reads the saved values
 * back through a new cSettings or straight from the XML file. The dialogs' private check and
 * btnSave_Click members are called through Ui. check is expected to return null for valid input
 * and a resource key otherwise.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrareDor;
using Xunit;

// The tests share Singleton (user folder, tables), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrareDor.Tests
{
	/// <summary>
	/// cSettings and the two scenario dialogs, each test on a fresh user folder.
	/// </summary>
	public class SettingsTests : UserFolderTests
	{
		/// <summary>
		/// Points into the per-test folder that the UserFolderTests constructor assigns to
		/// Singleton.userPath.
		/// </summary>
		static string file
		{
			get { return Path.Combine(Singleton.GetSingleton().userPath, "ns.config.xml"); }
		}

		/// <summary>
		/// Builds a new cSettings for each lookup, so the rows come from what earlier saves left
		/// behind, not from the caller's instance.
		/// </summary>
		static DataRow[] connection(string scenario, string name)
		{
			using (DataSet ds = new cSettings().getDataSet())
				return ds.Tables["scenarios"].Select("name = '" + scenario + "' AND connection = '" + name + "'");
		}

		[Fact]
		public void DefaultsWhenFileMissingOrCorrupt()
		{
			// The first pass runs on the still-empty folder. The second overwrites the file with
			// text that is not XML. Both passes expect the same defaults.
			foreach (bool corrupt in new[] { false, true })
			{
				if (corrupt)
					File.WriteAllText(file, "not xml <<<");
				cSettings s = new cSettings();
				Assert.True(s.getReleaseVersion() >= 5);
				Assert.Null(s.loadSetting("name", "contact"));
				Assert.False(Convert.ToBoolean(s.loadSetting("log", "misc")));
				Assert.Equal(25, Convert.ToInt32(s.loadSetting("mailport", "misc")));
				Assert.Equal(0, s.loadFrameContents());
				Assert.Equal(1024, s.loadWindow("width"));
				Assert.Equal(700, s.loadWindow("height"));
				Assert.Equal(220, s.loadWindow("dock"));
				using (DataSet ds = s.getDataSet())
				{
					Assert.True(ds.Tables["scenarios"].Rows.Count > 1);
					Assert.Empty(ds.Tables["ports"].Rows);
					Assert.Equal(26, ds.Tables["analyze"].Rows.Count);
					Assert.Equal(20, ds.Tables["traffic"].Rows.Count);
					Assert.Equal(15, ds.Tables["map"].Rows.Count);
					Assert.Equal(8, ds.Tables["predict"].Rows.Count);
					Assert.Equal(10, ds.Tables["rptappthru"].Rows.Count);
					foreach (string module in new[] { "rpterrors", "rptobjthru", "rpttopten" })
						Assert.Equal(26, ds.Tables[module].Rows.Count);
				}
			}
		}

		[Fact]
		public void ChangesAndEmptyTablesSurviveANewInstance()
		{
			cSettings s = new cSettings();
			s.saveSetting("True", "log", "misc");
			s.saveWindow(10, 20, 800, 600, 150);
			s.saveFrameContents(1);
			s.saveColumn("traffic", "delay", false);
			s.addColor("HTTP", -65536);
			s.editColor("HTTP", -16776961);
			s.addUserDefinedPorts(new[] { "81", "8081" }, new[] { "HTTP", "HTTP" });
			s.addTeamMember("a@example.com");
			s.delTeamMember("a@example.com");
			// Deleting Default is expected to leave the scenarios table with no rows at all, as
			// asserted at 87.
			s.delScenario("Default");

			s = new cSettings();
			Assert.True(Convert.ToBoolean(s.loadSetting("log", "misc")));
			Assert.Equal(20, s.loadWindow("top"));
			Assert.Equal(150, s.loadWindow("dock"));
			Assert.Equal(1, s.loadFrameContents());
			using (DataSet ds = s.getDataSet())
			{
				Assert.False((bool)ds.Tables["traffic"].Select("column = 'delay'")[0]["visible"]);
				Assert.Equal(-16776961, ds.Tables["colors"].Rows[0]["argb"]);
				Assert.Equal("8081", ds.Tables["ports"].Rows[1]["port"]);
				Assert.Empty(ds.Tables["team"].Rows);
				Assert.Empty(ds.Tables["scenarios"].Rows);
			}
			s.delColor("HTTP");
			// Null arrays are expected to leave ports empty. That result is checked only in the
			// raw file below.
			s.addUserDefinedPorts(null, null);
			Assert.Empty(new cSettings().loadColors().Tables["colors"].Rows);

			// The file itself keeps the empty tables.
			DataSet raw = new DataSet();
			// Reading without cSettings shows that the emptied tables still exist in the file. If
			// one had been dropped, raw.Tables[table] would be null and the assertion would throw.
			raw.ReadXml(file);
			foreach (string table in new[] { "team", "scenarios", "colors", "ports" })
				Assert.Empty(raw.Tables[table].Rows);
		}

		[Fact]
		public void NewScenarioRefusesBadInputAndSavesGood()
		{
			using (fPredictScenario f = new fPredictScenario())
			{
				// Each case holds the five field texts followed by the expected check result. For
				// example, latency "0" gives RES_0673, the same as bandwidth "fast". Only the last
				// case is valid, and its values remain in the form when Save is pressed.
				string[][] cases = {
					new[] { "", "LAN", "100", "1", "50", "RES_0658" },
					new[] { "Default", "LAN", "100", "1", "50", "RES_0671" },
					new[] { "Branch", " ", "100", "1", "50", "RES_0670" },
					new[] { "Branch", "WAN", "fast", "1", "50", "RES_0673" },
					new[] { "Branch", "WAN", "100", "0", "50", "RES_0673" },
					new[] { "Branch", "WAN", "100", "1", "", "RES_0673" },
					new[] { "Branch", "WAN", "128", "80", "75", null } };
				foreach (string[] c in cases)
				{
					Ui.Type(f, "txtScenario", c[0]);
					Ui.Type(f, "txtConnection", c[1]);
					Ui.Type(f, "txtBandwidth", c[2]);
					Ui.Type(f, "txtLatency", c[3]);
					Ui.Type(f, "txtUtilization", c[4]);
					Assert.Equal(c[5], Ui.Call(f, "check"));
				}
				Ui.Call(f, "btnSave_Click", null, EventArgs.Empty);
				Assert.Equal(DialogResult.OK, f.DialogResult);
			}
			// The stored columns compare equal to int values, so 128 passes where the string "128"
			// would not.
			DataRow row = connection("Branch", "WAN")[0];
			Assert.Equal(128, row["bandwidth"]);
			Assert.Equal(80, row["latency"]);
			Assert.Equal(75, row["utilization"]);
		}

		[Fact]
		public void ConnectionDialogAddsAndEdits()
		{
			// A null connection name opens the dialog to add a connection to Default.
			using (fPredictItem f = new fPredictItem("Default", null))
			{
				Ui.Type(f, "txtBandwidth", "256");
				Ui.Type(f, "txtLatency", "60");
				Ui.Type(f, "txtUtilization", "90");
				Ui.Type(f, "txtConnection", "");
				Assert.Equal("RES_0670", Ui.Call(f, "check"));
				Ui.Type(f, "txtConnection", "DSL");
				// Per the comment below, DSL is expected to clash with a connection already in
				// Default.
				Assert.Equal("RES_0672", Ui.Call(f, "check"));
				Ui.Type(f, "txtConnection", "ISDN");
				Ui.Type(f, "txtLatency", "-3");
				Assert.Equal("RES_0673", Ui.Call(f, "check"));
				Ui.Type(f, "txtLatency", "60");
				Ui.Call(f, "btnSave_Click", null, EventArgs.Empty);
				Assert.Equal(DialogResult.OK, f.DialogResult);
			}
			Assert.Equal(256, connection("Default", "ISDN")[0]["bandwidth"]);

			// Passing ISDN opens the dialog on the row saved above. Renaming it should replace the
			// old row, not add a second one.
			using (fPredictItem f = new fPredictItem("Default", "ISDN"))
			{
				// Filled in; keeping its own name is allowed, another connection's is not.
				Assert.Null(Ui.Call(f, "check"));
				Ui.Type(f, "txtConnection", "DSL");
				Assert.Equal("RES_0672", Ui.Call(f, "check"));
				Ui.Type(f, "txtConnection", "ISDN 2");
				Ui.Type(f, "txtBandwidth", "128");
				Ui.Call(f, "btnSave_Click", null, EventArgs.Empty);
			}
			Assert.Empty(connection("Default", "ISDN"));
			Assert.Equal(128, connection("Default", "ISDN 2")[0]["bandwidth"]);
			// Latency was never retyped, so the pre-filled 60 carries over into the renamed row.
			Assert.Equal(60, connection("Default", "ISDN 2")[0]["latency"]);
		}
	}
}
