/*
 * Imports a generated capture into a fresh fMain for each test and opens views through fMain's
 * handlers. The tests then check the views' FlexGrids, the files they export and the settings they
 * keep for the next view. The constructor makes a temp folder, points the shared Singleton's
 * userPath at it and clears userPort and userProtocol. Dispose undoes this and drops every dataset
 * table whose name starts with grid_, as each capture name here does. Dialogs opened by handlers
 * are driven through When, which must be set up before the call that shows its form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DrareDor.Properties;
using NPOI.HSSF.UserModel;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>
	/// The grid's jobs as a user meets them, through the views fMain opens on an imported capture:
	/// Decode Traffic, protocol colours, the dashboard, Decode As and the scenario editor.
	/// </summary>
	public class GridTests : IDisposable
	{
		/// <summary>
		/// A new folder for each test, holding its captures and exports; Dispose deletes it with
		/// all its contents.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "DrareDor.Grid." + Guid.NewGuid().ToString("N"));
		readonly Singleton sconn = Singleton.GetSingleton();
		readonly fMain main;
		/// <summary>
		/// Timers made by When; one whose form never shows is still disposed in Dispose.
		/// </summary>
		readonly List<Timer> timers = new List<Timer>();

		public GridTests()
		{
			Directory.CreateDirectory(dir);
			main = Ui.Start();
			sconn.userPath = dir;
			sconn.userPort = sconn.userProtocol = null;
		}

		public void Dispose()
		{
			timers.ForEach(t => t.Dispose());
			main.Dispose();
			sconn.userPort = sconn.userProtocol = null;
			DataTableCollection tables = sconn.ds.Tables;
			// ToList copies the matches first, because removing tables while walking the
			// collection would break the enumeration.
			foreach (DataTable t in tables.Cast<DataTable>().Where(t => t.TableName.StartsWith("grid_")).ToList())
				tables.Remove(t);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Imports name: to 10.0.0.2:80 twelve images (10 to 87 ms), a page, two 404s and a 500
		/// (90 ms); to 10.0.0.3:7777 a 200 and a 404. 54 frames, 2 segments.
		/// </summary>
		string Import(string name)
		{
			var frames = new List<(ulong, byte[])>();
			ulong t = 0;
			// Twelve images with bodies of 300 to 850 bytes that reply 10 to 87 ms after the
			// request (10 + 7 × 11 ms for /img11.gif).
			var objects = Enumerable.Range(0, 12).Select(i => (80, "/img" + i + ".gif", "200 OK", 300 + i * 50, (ulong)(10000 + i * 7000))).ToList();
			// The page goes in third place, so /img11.gif is the thirteenth object and its frames
			// are 37 to 39.
			objects.Insert(2, (80, "/index.html", "200 OK", 1200, 30000));
			objects.AddRange(new[] { (80, "/missing.html", "404 Not Found", 100, 5000UL), (80, "/gone.html", "404 Not Found", 100, 5000UL),
				(80, "/boom", "500 Internal Server Error", 100, 90000UL), (7777, "/api", "200 OK", 500, 20000UL), (7777, "/api2", "404 Not Found", 50, 15000UL) });
			uint seq = 1000, ack = 900000;
			// Each object is three frames: the request at t, the response delay later, an empty
			// ACK 1 ms after that, then a 2 ms gap. Eighteen objects give 54 frames, 48 of them
			// with 10.0.0.2.
			foreach (var (port, path, status, length, delay) in objects)
			{
				string server = port == 80 ? "10.0.0.2" : "10.0.0.3", get = "GET " + path + " HTTP/1.1\r\nHost: www.example.com\r\n\r\n";
				string resp = "HTTP/1.1 " + status + "\r\nContent-Type: " + (path.EndsWith(".gif") ? "image/gif" : "text/html") + "\r\n\r\n" + new string('z', length);
				// The 7777 objects form a new connection, so their sequence numbers start over.
				if (path == "/api") { seq = 1000; ack = 900000; }
				// The client port is 50000 for port 80 and 50001 for 7777, since 7777 % 2 is 1.
				frames.Add((t, Captures.Tcp("10.0.0.1", 50000 + port % 2, server, port, seq, ack, get)));
				frames.Add((t += delay, Captures.Tcp(server, port, "10.0.0.1", 50000 + port % 2, ack, seq + (uint)get.Length, resp)));
				// Each direction's numbers advance by the bytes it sent, so they stay consecutive.
				seq += (uint)get.Length; ack += (uint)resp.Length;
				frames.Add((t += 1000, Captures.Tcp("10.0.0.1", 50000 + port % 2, server, port, seq, ack, "")));
				t += 2000;
			}
			Captures.Pcap(Path.Combine(dir, name), frames);
			Ui.Import(main, Path.Combine(dir, name));
			return name;
		}

		/// <summary>Runs act on the open form whose type is named type, once the next modal loop shows it.</summary>
		void When(string type, Action<Form> act)
		{
			Timer timer = new Timer { Interval = 50 };
			timers.Add(timer);
			timer.Tick += delegate
			{
				// LastOrDefault takes the most recently opened form of that type.
				Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.GetType().Name == type);
				if (f == null) return;
				// Disposed before act runs, so a modal loop inside act cannot tick it again, and
				// act runs once.
				timer.Dispose();
				act(f);
			};
			timer.Start();
		}

		/// <summary>
		/// Confirms a message box through its Yes button.
		/// </summary>
		static void Yes(Form box) { box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick(); }

		/// <summary>
		/// Calls the handler with the object itself as sender.
		/// </summary>
		static void Handler(object o, string name) { Ui.Call(o, name, o, EventArgs.Empty); }

		[Fact]
		public void DecodeListsSegmentFramesShowsTheirBytesAndExports()
		{
			string name = Import("grid_decode.pcap");
			uDecode view = Ui.Open<uDecode>(main, "tab_Traffic", name, "10.0.0.1 - 10.0.0.3");
			C1FlexGrid g = Ui.Field<C1FlexGrid>(view, "gFrames");
			TextBox content = Ui.Field<TextBox>(view, "txtContent");

			//## The segment's six frames, in frame order, the first one selected and shown as text
			Assert.Equal(string.Format(Resources.RES_0200, 6), Ui.Field<ToolStripLabel>(view, "status").Text);
			Assert.Equal(Enumerable.Range(49, 6), Enumerable.Range(1, g.Rows.Count - 1).Select(r => (int)g.GetData(r, "frame")));
			Assert.EndsWith("GET /api HTTP/1.1\r\nHost: www.example.com\r\n\r\n", content.Text);
			// Row 2 is the /api response.
			g.Row = 2;
			Assert.Contains("HTTP/1.1 200 OK\r\n", content.Text);

			//## Hex shows the frame from its Ethernet header, and is remembered by the next view
			Ui.Field<RadioButton>(view, "rbHex").Checked = true;
			// The dump begins with the twelve zero address bytes Captures.Tcp writes, then 08 00
			// 45 00.
			Assert.StartsWith("000000\t00 00 00 00 00 00 00 00 00 00 00 00 08 00 45 00 \r\n000010\t", content.Text);
			Assert.True(Ui.Field<RadioButton>(Ui.Open<uDecode>(main, "tab_Traffic", name), "rbHex").Checked);

			//## Export writes the captions and every row as .xls, .csv and .txt
			foreach (var (ext, format) in new[] { (".xls", FileFormatEnum.Excel), (".csv", FileFormatEnum.TextComma), (".txt", FileFormatEnum.TextTab) })
				g.SaveGrid(Path.Combine(dir, "frames" + ext), format, FileFlags.IncludeFixedCells);
			string[] csv = File.ReadAllLines(Path.Combine(dir, "frames.csv"));
			// The captions plus six rows, so csv[2] is the second row, frame 50.
			Assert.Equal(7, csv.Length);
			Assert.StartsWith("Capture File,Frame,Start Time,", csv[0]);
			Assert.StartsWith("grid_decode.pcap,50,14-Mar-2009 10:20:30.", csv[2]);
			// The tab file must be the comma file with tabs, which holds while no field contains a
			// comma.
			Assert.Equal(csv.Select(l => l.Replace(",", "\t")), File.ReadAllLines(Path.Combine(dir, "frames.txt")));
			using (FileStream xls = File.OpenRead(Path.Combine(dir, "frames.xls")))
			{
				var sheet = new HSSFWorkbook(xls).GetSheetAt(0);
				// LastRowNum is zero-based, so 6 means the captions plus six rows; the last row is
				// frame 54.
				Assert.Equal(6, sheet.LastRowNum);
				Assert.Equal("Frame", sheet.GetRow(0).GetCell(1).StringCellValue);
				Assert.Equal("54", sheet.GetRow(6).GetCell(1).StringCellValue);
			}

			//## With the capture file gone, each content view tells so and the view goes on
			File.Move(Path.Combine(dir, name), Path.Combine(dir, name + ".moved"));
			List<string> shown = Ui.Messages(() => Ui.Field<RadioButton>(view, "rbText").Checked = true);
			Assert.Equal(2, shown.Count);
			Assert.All(shown, m => Assert.Contains(name, m));
		}

		[Fact]
		public void DecodeFiltersOnEachColumnAndTellsWrongCriteria()
		{
			uDecode view = Ui.Open<uDecode>(main, "tab_Traffic", Import("grid_filter.pcap"));
			C1FlexGrid g = Ui.Field<C1FlexGrid>(view, "gFrames");
			ToolStripComboBox column = Ui.Field<ToolStripComboBox>(view, "cboColumn"), op = Ui.Field<ToolStripComboBox>(view, "cboOperator");
			// apply picks column and operator by index, sets the criterion, runs Apply and returns
			// the messages shown.
			Func<int, int, string, List<string>> apply = (c, o, text) =>
			{
				column.SelectedIndex = c;
				op.SelectedIndex = o;
				Ui.Field<ToolStripTextBox>(view, "txtCriteria").TextBox.Text = text;
				return Ui.Messages(() => Handler(view, "tbApply_Click"));
			};
			Handler(view, "tbFilter_Click");
			Application.DoEvents();
			// Filter mode shows the criteria box at a width of 150.
			Assert.Equal(150, Ui.Field<ToolStripTextBox>(view, "txtCriteria").Width);

			//## Every column choice filters, and the grid and the count follow
			var cases = new[] { (0, 0, "5", 1), (1, 0, "GET", 16), (2, 0, "HTTP", 32), (3, 3, "2009-03-14 10:20:30.5", 20), (4, 3, "30", 11),
				(5, 0, "89", 10), (6, 1, "0", 36), (7, 1, "10.0", 0), (8, 0, "10.0.0.2", 16), (9, 0, "80", 16),
				(10, 0, "x", 0), (11, 1, "0.3", 4), (12, 0, "7777", 4), (13, 0, "1000", 2), (14, 2, "900000", 20) };
			// Each case is column index, operator index, criterion and expected row count. The
			// last case leaves 20 rows, which the refused criteria below must keep.
			foreach (var (c, o, text, count) in cases)
			{
				Assert.Empty(apply(c, o, text));
				Assert.Equal(count, g.Rows.Count - 1);
				Assert.Equal(string.Format(Resources.RES_0200, count), Ui.Field<ToolStripLabel>(view, "status").Text);
			}

			//## An empty, non-numeric or non-date criterion is told and leaves the filter
			Assert.Equal(new[] { Resources.RES_0119 }, apply(0, 0, ""));
			Assert.Equal(new[] { Resources.RES_0115 }, apply(0, 0, "abc"));
			Assert.Equal(new[] { Resources.RES_0117 }, apply(3, 0, "not a date"));
			Assert.Equal(20, g.Rows.Count - 1);

			//## Unchecking Filter shows every frame again
			Handler(view, "tbFilter_Click");
			// All 54 frames again.
			Assert.Equal(54, g.Rows.Count - 1);

			//## In a segment's view a filter, here on a sequence number past 2^31, keeps to the segment's six frames
			view = Ui.Open<uDecode>(main, "tab_Traffic", "grid_filter.pcap", "10.0.0.1 - 10.0.0.3");
			g = Ui.Field<C1FlexGrid>(view, "gFrames");
			column = Ui.Field<ToolStripComboBox>(view, "cboColumn");
			op = Ui.Field<ToolStripComboBox>(view, "cboOperator");
			Handler(view, "tbFilter_Click");
			// 3000000000 is above int.MaxValue (2147483647).
			Assert.Empty(apply(13, 2, "3000000000"));
			Assert.Equal(6, g.Rows.Count - 1);
			Handler(view, "tbFilter_Click");
			// Unchecking returns to the segment's six frames, not all 54.
			Assert.Equal(6, g.Rows.Count - 1);
		}

		[Fact]
		public void ColumnMenuHidesColumnsForTheNextView()
		{
			string name = Import("grid_columns.pcap");
			uDecode view = Ui.Open<uDecode>(main, "tab_Traffic", name);
			Ui.Field<ToolStripMenuItem>(view, "menuStartTime").PerformClick();
			// Hidden here; the next view opened on the capture must start with the column hidden
			// and its item unchecked, and clicking the item there shows the column again.
			Assert.False(Ui.Field<C1FlexGrid>(view, "gFrames").Cols["start_time"].Visible);

			uDecode next = Ui.Open<uDecode>(main, "tab_Traffic", name);
			Assert.False(Ui.Field<C1FlexGrid>(next, "gFrames").Cols["start_time"].Visible);
			Assert.False(Ui.Field<ToolStripMenuItem>(next, "menuStartTime").Checked);
			Ui.Field<ToolStripMenuItem>(next, "menuStartTime").PerformClick();
			Assert.True(Ui.Field<C1FlexGrid>(next, "gFrames").Cols["start_time"].Visible);
		}

		[Fact]
		public void ProtocolColoursAddedAndRemovedInFColorColourDecodeRows()
		{
			uDecode view = Ui.Open<uDecode>(main, "tab_Traffic", Import("grid_colors.pcap"));
			C1FlexGrid g = Ui.Field<C1FlexGrid>(view, "gFrames");
			List<string> messages = null;

			//## Add tcp and HTTP (a second "Http" is refused), then remove TCP
			When("fColor", f =>
			{
				messages = Ui.Messages(() =>
				{
					foreach (string protocol in new[] { "tcp", "HTTP", "Http" })
					{
						Ui.Type(f, "txtProtocol", protocol);
						// tcp gets Khaki and both HTTP entries LightGreen.
						Ui.Field<Label>(f, "lblColor").BackColor = protocol == "tcp" ? System.Drawing.Color.Khaki : System.Drawing.Color.LightGreen;
						Ui.Field<Label>(f, "lblColor").Text = "";
						Handler(f, "bAdd_Click");
					}
				});
				C1FlexGrid list = Ui.Field<C1FlexGrid>(f, "gProtocol");
				// Names are listed in upper case, HTTP before TCP although tcp was added first;
				// the refused Http adds no row.
				Assert.Equal(new[] { "HTTP", "TCP" }, new[] { list.GetDataDisplay(1, 0), list.GetDataDisplay(2, 0) });
				Assert.Equal(System.Drawing.Color.Khaki.ToArgb(), list.GetCellStyle(2, 0).BackColor.ToArgb());
				list.Row = 2;
				// The remove asks for confirmation, and this When answers Yes once that box shows.
				When("MessageBoxForm", Yes);
				Handler(f, "bRemove_Click");
				// Only the captions row and HTTP remain.
				Assert.Equal(2, list.Rows.Count);
				f.Close();
			});
			// Opens fColor; the code above runs inside its modal loop.
			Handler(view, "tbProtocol_Click");

			Assert.Equal(new[] { Resources.RES_0610 }, messages);
			Assert.Equal(new[] { "HTTP", "HTTP", "TCP" }, new[] { 1, 2, 3 }.Select(r => g.GetDataDisplay(r, "protocol")));
			// Frames 1 and 2 are HTTP and LightGreen; frame 3, the empty ACK, is TCP and has no
			// colour once TCP's entry is removed.
			Assert.Equal(System.Drawing.Color.LightGreen.ToArgb(), g.Rows[1].Style.BackColor.ToArgb());
			Assert.Equal(System.Drawing.Color.LightGreen.ToArgb(), g.Rows[2].Style.BackColor.ToArgb());
			Assert.True(g.Rows[3].Style.BackColor.IsEmpty);
		}

		[Fact]
		public void DashboardSummarisesErrorsSegmentsAndSlowestObjects()
		{
			uDashboard view = Ui.Open<uDashboard>(main, "tab_Dashboard", Import("grid_dashboard.pcap"));
			C1FlexGrid errors = Ui.Field<C1FlexGrid>(view, "gErrors"), segments = Ui.Field<C1FlexGrid>(view, "gSegments"), objects = Ui.Field<C1FlexGrid>(view, "gObjects");

			Assert.Equal(new[] { "HTTP 2 404 Not Found", "HTTP 1 500 Internal Server Error" },
				new[] { 1, 2 }.Select(r => string.Join(" ", Enumerable.Range(0, 4).Select(c => errors.GetDataDisplay(r, c)))));
			Assert.Equal(3, errors.Rows.Count);
			//## ExtendLastCol: the last column ends at the grid's right edge
			using (var picture = new System.Drawing.Bitmap(errors.Width, errors.Height))
			{
				errors.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, errors.Width, errors.Height));
				Assert.Equal(System.Drawing.SystemColors.Control.ToArgb(), picture.GetPixel(errors.ClientSize.Width - 3, 3).ToArgb());
				Assert.Equal(System.Drawing.SystemColors.ControlDark.ToArgb(), picture.GetPixel(errors.ClientSize.Width - 1, 3).ToArgb());
			}

			// The duration is 0.8 sec: the first frame is at 0 ms and /boom's ACK at 758 ms (the
			// first fifteen objects take 667 ms with their 3 ms each, then 90 + 1).
			Assert.Equal(new[] { "10.0.0.1 - 10.0.0.2", "HTTP", "3", "48", "0.8 sec" }, new[] { "segment", "protocol", "errors", "frames", "duration" }.Select(c => segments.GetDataDisplay(1, c)));
			Assert.Equal("10.0.0.3", segments.GetDataDisplay(2, "ip2"));

			//## The ten slowest, slowest first: the 500 (90 ms), then the images from 87 ms down
			Assert.Equal(new[] { "GET/boom", "GET/img11.gif", "GET/img10.gif" }, new[] { 1, 2, 3 }.Select(r => objects.GetDataDisplay(r, "object_name")));
			Assert.Equal("90 ms", objects.GetDataDisplay(1, "duration_time"));
			// The captions plus ten rows.
			Assert.Equal(11, objects.Rows.Count);

			//## Double-clicking an object opens its request and response frames
			List<int> shown = null;
			string title = null;
			// Row 2 is /img11.gif, the thirteenth object, so its request and response are frames
			// 37 and 38.
			objects.Row = 2;
			When("fFrames", f =>
			{
				C1FlexGrid g = Ui.Field<C1FlexGrid>(Ui.Find<uDecode>(f).Single(), "gFrames");
				shown = Enumerable.Range(1, g.Rows.Count - 1).Select(r => (int)g.GetData(r, "frame")).ToList();
				title = f.Text;
				f.Close();
			});
			Assert.Empty(Ui.Messages(() => Handler(view, "gObjects_DoubleClick")));
			Assert.Equal(new[] { 37, 38 }, shown);
			Assert.Equal(string.Format(Resources.RES_0178, "GET/img11.gif"), title);
		}

		[Fact]
		public void DecodeAsPortIsKeptAndUsedByTheNextImport()
		{
			List<string> refusals = null;
			When("fConfigure", f =>
			{
				refusals = Ui.Messages(() =>
				{
					// 7777 is accepted; 80 and 8500 are refused as reserved and the second 7777 as
					// a duplicate, giving three messages.
					foreach (int port in new[] { 7777, 80, 8500, 7777 })
					{
						Ui.Field<NumericUpDown>(f, "nPort").Value = port;
						Handler(f, "bAdd_Click");
					}
				});
				f.Close();
			});
			Handler(main, "menuDecodeAs_Click");

			Assert.Equal(3, refusals.Count);
			Assert.StartsWith("The port you selected is a Reserved Port", refusals[0]);
			Assert.StartsWith("The port you selected is a Reserved Port", refusals[1]);
			Assert.StartsWith("This port is already configured", refusals[2]);
			// The kept port is stored as HTTP in the ports table.
			Assert.Equal(new object[] { "7777", "HTTP" }, new cSettings().getDataSet().Tables["ports"].Rows[0].ItemArray);

			uDashboard view = Ui.Open<uDashboard>(main, "tab_Dashboard", Import("grid_decodeas.pcap"));
			C1FlexGrid segments = Ui.Field<C1FlexGrid>(view, "gSegments");
			// The next import then decodes the 7777 segment as HTTP and counts its 404.
			Assert.Equal(new[] { "10.0.0.3", "HTTP", "1" }, new[] { "ip2", "protocol", "errors" }.Select(c => segments.GetDataDisplay(2, c)));
		}

		[Fact]
		public void ScenarioEditorListsAddsEditsAndDeletesConnections()
		{
			uPredict predict = Ui.Open<uPredict>(main, "tab_Predict", Import("grid_predict.pcap"));
			var lists = new List<string>();
			// The Whens are nested. Each inner one is set up before the handler that opens its
			// form, and the outer one's code runs inside the editor's modal loop.
			When("fPredictEdit", f =>
			{
				C1FlexGrid g = Ui.Field<C1FlexGrid>(f, "gData");
				// Records the grid as one string per call, with its rows joined by a semicolon.
				Action list = () => lists.Add(string.Join("; ", Enumerable.Range(1, g.Rows.Count - 1).Select(r =>
					string.Join(" ", new[] { "connection", "bandwidth", "latency", "utilization" }.Select(c => g.GetDataDisplay(r, c))))));
				list();
				When("fPredictItem", i =>
				{
					Ui.Type(i, "txtConnection", "Cable");
					foreach (string box in new[] { "txtBandwidth", "txtLatency", "txtUtilization" }) Ui.Type(i, box, "8");
					Handler(i, "btnSave_Click");
				});
				Handler(f, "btnAddItem_Click");
				list();
				// Row 2 is DSL, whose bandwidth becomes 2048; row 1, Modem 56K, is then deleted
				// after a Yes.
				g.Row = 2;
				When("fPredictItem", i => { Ui.Type(i, "txtBandwidth", "2048"); Handler(i, "btnSave_Click"); });
				Handler(f, "btnUserEdit_Click");
				g.Row = 1;
				When("MessageBoxForm", Yes);
				Handler(f, "btnUserDelete_Click");
				list();
				f.Close();
			});
			Handler(predict, "tbEditScenario_Click");

			// The grid before any change, after the Cable add (8 Kbps, 8 ms, 8 percent), and after
			// the DSL edit and the Modem delete.
			Assert.Equal(new[] {
				"Modem 56K 56 Kbps 150 ms 100 percent; DSL 1,536 Kbps 40 ms 100 percent; T1 1,544 Kbps 20 ms 100 percent; LAN 102,400 Kbps 1 ms 100 percent",
				"Modem 56K 56 Kbps 150 ms 100 percent; DSL 1,536 Kbps 40 ms 100 percent; T1 1,544 Kbps 20 ms 100 percent; LAN 102,400 Kbps 1 ms 100 percent; Cable 8 Kbps 8 ms 8 percent",
				"DSL 2,048 Kbps 40 ms 100 percent; T1 1,544 Kbps 20 ms 100 percent; LAN 102,400 Kbps 1 ms 100 percent; Cable 8 Kbps 8 ms 8 percent" }, lists);
		}

		/// <summary>uMap names the bound _segments columns in another order than the table's: each shows its own field.</summary>
		[Fact]
		public void RenamedBoundColumnsShowTheFieldTheyName()
		{
			string name = Import("grid_map.pcap");
			uMap view = Ui.Open<uMap>(main, "tab_Map", name);
			C1FlexGrid g = Ui.Field<C1FlexGrid>(view, "gSegments");
			DataRow segment = sconn.ds.Tables[name + "_segments"].Select("ip2 = '10.0.0.2'")[0];
			// The grid row is found by the same ip2 as the table row, and each named column must
			// show that row's field.
			int row = Enumerable.Range(1, g.Rows.Count - 1).Single(r => (string)g.GetData(r, "ip2") == "10.0.0.2");
			foreach (string column in new[] { "size", "frames", "duration", "start_time", "ip1", "host2" })
				Assert.Equal(segment[column], g.GetData(row, column));
		}
	}
}
