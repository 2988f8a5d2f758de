/*
 * Builds a two-segment capture from one client and imports it into a started fMain. Each test then
 * opens a chart view through fMain's handlers and reads back the chart's series, X-axis labels and
 * drawn pixels. Capture writes the frames and Open imports the file and opens the view. Chart,
 * Series, Points and Labels read the C1Chart the view keeps, and Picture with At turns a data
 * point into the colour drawn there. Dialogs closes the modal forms an action opens and reports
 * what they were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using DrareDor;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>
	/// The chart views as fMain opens them on an imported capture: the Objects timeline, Predict
	/// and the reports, and the chart rules they rest on.
	/// </summary>
	public class ChartTests
	{
		/// <summary>
		/// Segment names in the form client - server, one for each of the two servers Capture talks
		/// to.
		/// </summary>
		const string Web = "10.0.0.1 - 10.0.0.2", Api = "10.0.0.1 - 10.0.0.3";

		// Client 10.0.0.1 fetches five objects from 10.0.0.2 (a 404 and a 500 among them) and seven,
		// plus one per moreApi, from 10.0.0.3 (all 200), each on its own port; a response body of n KB
		// is n frames of 1024 bytes.
		static string Capture(string name, params int[] moreApi)
		{
			var frames = new List<(ulong, byte[])>();
			// Each object takes the next client port, the first being 50001, so every object is a
			// TCP connection of its own.
			int port = 50000;
			// seq moves up 100000 per object and the server's numbers start 50000 above it, so no
			// two connections' ranges overlap at these sizes (10 KB at most).
			uint seq = 1000;
			void Obj(string server, int startMs, int replyMs, string url, string status, int kb)
			{
				port++;
				seq += 100000;
				string request = "GET " + url + " HTTP/1.1\r\n\r\n";
				// The request acknowledges seq + 50000, the number the server's first response
				// frame starts at.
				frames.Add(((ulong)startMs * 1000, Captures.Tcp("10.0.0.1", port, server, 80, seq, seq + 50000, request)));
				uint s = seq + 50000;
				// A body of kb KB is kb frames 20 ms apart, the first at replyMs; kb 0 still sends
				// one frame of 10 bytes. For /logo.png, six frames at 300 to 400 ms end the object
				// at 0.4 s.
				for (int i = 0; i < Math.Max(1, kb); i++)
				{
					// Only the first frame carries the status line, so the view finds the status
					// at the start of the response.
					string payload = (i == 0 ? "HTTP/1.1 " + status + "\r\n\r\n" : "") + new string('x', kb == 0 ? 10 : 1024);
					// Every response frame acknowledges the whole request, and s advances by each
					// payload so the frames carry consecutive sequence numbers.
					frames.Add(((ulong)(replyMs + 20 * i) * 1000, Captures.Tcp(server, 80, "10.0.0.1", port, s, seq + (uint)request.Length, payload)));
					s += (uint)payload.Length;
				}
			}
			Obj("10.0.0.2", 0, 100, "/index.html", "200 OK", 3);
			Obj("10.0.0.2", 150, 300, "/logo.png", "200 OK", 6);
			Obj("10.0.0.2", 200, 260, "/missing.gif", "404 Not Found", 0);
			Obj("10.0.0.2", 400, 1300, "/app.js", "200 OK", 1);
			Obj("10.0.0.2", 500, 540, "/err.cgi", "500 Internal Server Error", 0);
			// The seven fixed API sizes plus any extra; API objects start at 2000 ms, 300 ms
			// apart, and reply 30 ms after their request.
			int[] kbs = new[] { 2, 4, 5, 7, 8, 9, 10 }.Concat(moreApi).ToArray();
			for (int i = 0; i < kbs.Length; i++)
				Obj("10.0.0.3", 2000 + 300 * i, 2030 + 300 * i, "/api/" + (i + 1), "200 OK", kbs[i]);
			// Replies can come after later requests (/app.js replies at 1300 ms, after /err.cgi
			// starts at 500 ms), so the frames are put in time order before the file is written.
			frames.Sort((a, b) => a.Item1.CompareTo(b.Item1));
			// The import names its tables after this file name, as the charts-othru.pcap_objects
			// lookup below relies on, so each test passes a name of its own.
			string path = Path.Combine(Path.GetTempPath(), name);
			Captures.Pcap(path, frames);
			return path;
		}

		// Starts the program, imports a capture named name, selects it (or its segment) and runs
		// fMain's handler for the view, returning the view it opened.
		static T Open<T>(fMain main, string name, string segment, string handler) where T : Control
		{
			Ui.Import(main, Capture(name));
			return Ui.Open<T>(main, handler, name, segment);
		}

		// Runs action, closing each dialog it opens; returns the dialogs' titles.
		static List<string> Dialogs(Action action)
		{
			var titles = new List<string>();
			// A forms timer ticks only while a message loop runs, so it fires inside the modal
			// loop of each dialog the action opens; each tick closes every modal form then open.
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						// A message box is recorded by its text, read from its msgbox_text field
						// and prefixed with message: ; any other dialog is recorded by its title.
						titles.Add(f.GetType().Name == "MessageBoxForm" ? "message: " + Ui.Field<string>(f, "msgbox_text") : f.Text);
						f.Close();
					}
				};
				timer.Start();
				// The using disposes the timer as soon as action returns, so it closes nothing
				// opened later.
				action();
			}
			return titles;
		}

		static C1Chart Chart(Control view)
		{
			// Every chart view here keeps its chart in a field named c1Chart1.
			return Ui.Field<C1Chart>(view, "c1Chart1");
		}

		static IEnumerable<ChartDataSeries> Series(C1Chart chart)
		{
			// Only the first chart group is read; its series are taken by index.
			ChartDataSeriesCollection list = chart.ChartGroups[0].ChartData.SeriesList;
			return Enumerable.Range(0, list.Count).Select(i => list[i]);
		}

		static object[] Points(ChartDataArray a, int n)
		{
			// Returns the first n values as objects, so the asserts compare the boxed doubles or
			// uints the array holds.
			return Enumerable.Range(0, n).Select(i => a[i]).ToArray();
		}

		static string[] Labels(C1Chart chart)
		{
			// The names shown along the X axis, one per bar.
			ValueLabelsCollection l = chart.ChartArea.AxisX.ValueLabels;
			return Enumerable.Range(0, l.Count).Select(i => l[i].Text).ToArray();
		}

		// The chart as the screen shows it.
		static Bitmap Picture(C1Chart chart)
		{
			// Drawn at the chart's own size, so pixel positions from DataCoordToCoord index the
			// bitmap directly.
			Bitmap bmp = new Bitmap(chart.Width, chart.Height);
			chart.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
			return bmp;
		}

		static Color At(C1Chart chart, Bitmap picture, double x, double y)
		{
			int px = 0, py = 0;
			// The mapping must succeed before the pixel is read, or the test stops here.
			Assert.True(chart.ChartGroups[0].DataCoordToCoord(x, y, ref px, ref py));
			return picture.GetPixel(px, py);
		}

		[Fact]
		public void ObjectsTimelineHasABarPerObjectFromRequestToResponseEnd()
		{
			using (fMain main = Ui.Start())
			{
				C1Chart chart = Chart(Open<uAnalyze>(main, "charts-timeline.pcap", Web, "tab_Objects"));
				ChartDataSeries s = chart.ChartGroups[0].ChartData.SeriesList[0];
				// The Web segment's five objects in capture order, each named by method and path.
				Assert.Equal(new[] { "GET/index.html", "GET/logo.png", "GET/missing.gif", "GET/app.js", "GET/err.cgi" }, Labels(chart));
				// Y is each request's start in seconds and Y1 its last response frame: /index.html
				// replies at 100, 120 and 140 ms, so its bar ends at 0.14, and /app.js's one frame
				// at 1300 ms gives 1.3.
				Assert.Equal(new object[] { 0.0, 0.15, 0.2, 0.4, 0.5 }, Points(s.Y, 5));
				Assert.Equal(new object[] { 0.14, 0.4, 0.26, 1.3, 0.54 }, Points(s.Y1, 5));

				//## Each bar is drawn where DataCoordToCoord puts it, with its name beside it, X up the left side
				Bitmap picture = Picture(chart);
				// X 3 is /app.js, whose bar spans 0.4 to 1.3 s: 0.85 lies inside it, 0.3 before
				// its start.
				Assert.Equal(Color.SlateBlue.ToArgb(), At(chart, picture, 3, 0.85).ToArgb());
				Assert.Equal(Color.White.ToArgb(), At(chart, picture, 3, 0.3).ToArgb());
				int px = 0, p3 = 0, p4 = 0;
				chart.ChartGroups[0].DataCoordToCoord(3, 0, ref px, ref p3);
				chart.ChartGroups[0].DataCoordToCoord(4, 0, ref px, ref p4);
				// A larger X lands higher up, at a smaller pixel row.
				Assert.True(p4 < p3);
			}
		}

		[Fact]
		public void ObjectsRowShowsRequestResponseFramesAndCodeHelp()
		{
			using (fMain main = Ui.Start())
			{
				uAnalyze view = Open<uAnalyze>(main, "charts-rows.pcap", Web, "tab_Objects");
				Ui.Call(view, "tbData_Click", null, null);
				// Row 0 holds the captions, so row 3 is the third object, /missing.gif.
				Ui.Field<C1.Win.C1FlexGrid.C1FlexGrid>(view, "gFiles").Row = 3;
				Assert.StartsWith("GET /missing.gif HTTP/1.1", Ui.Field<TextBox>(view, "txtRequest").Text);
				Assert.StartsWith("HTTP/1.1 404 Not Found", Ui.Field<TextBox>(view, "txtResponse").Text);
				// Frames opens a dialog titled with the object's name; Codes opens a single
				// message.
				Assert.Equal(new[] { string.Format(Properties.Resources.RES_0178, "GET/missing.gif") }, Dialogs(() => Ui.Call(view, "tbFrames_Click", null, null)));
				Assert.Equal(new[] { Properties.Resources.RES_0149 }, Dialogs(() => Ui.Call(view, "tbCodes_Click", null, null)));
				//## An export to a place that cannot be written is told, and the view goes on
				Assert.Contains("/proc/objects.csv", Assert.Single(Ui.Messages(() => Ui.Choose("/proc/objects.csv", () => Ui.Call(view, "tbExport_Click", null, null)))));
			}
		}

		[Fact]
		public void ObjectsChartToolbarTogglesGridAnd3DCopiesAndPrints()
		{
			using (fMain main = Ui.Start())
			{
				uAnalyze view = Open<uAnalyze>(main, "charts-toolbar.pcap", Web, "tab_Objects");
				C1Chart chart = Chart(view);
				int px = 0, py = 0;
				// X 0 is /index.html, whose bar ends at 0.14 s, so the pixel at Y 1.0 lies outside
				// every bar; it turns LightGray only once tbVertical is clicked.
				chart.ChartGroups[0].DataCoordToCoord(0, 1.0, ref px, ref py);
				Assert.NotEqual(Color.LightGray.ToArgb(), Picture(chart).GetPixel(px, py).ToArgb());
				Ui.Field<ToolStripButton>(view, "tbVertical").PerformClick();
				Assert.Equal(Color.LightGray.ToArgb(), Picture(chart).GetPixel(px, py).ToArgb());
				Ui.Field<ToolStripButton>(view, "tb3D").PerformClick();
				Assert.True(chart.ChartGroups[0].Use3D);

				// Cleared first, so an image found afterwards can only come from the bitmap copy.
				Clipboard.Clear();
				Assert.Empty(Ui.Messages(() => Ui.Call(view, "menuBitmap_Click", null, null)));
				Assert.True(Clipboard.ContainsImage());
				//## This machine has no printer: the user is told so
				Assert.Equal(new[] { "message: No printers are installed." }, Dialogs(() => Ui.Call(view, "tbPrint_Click", null, null)));
			}
		}

		[Fact]
		public void PredictRowsSplitResponseTimeAndRecomputeOnEdit()
		{
			using (fMain main = Ui.Start())
			{
				// Each Predict test gets a new, empty folder as userPath before its view opens, so
				// the Default delete and the Branch add in the next two tests stay in their own
				// folders.
				Singleton.GetSingleton().userPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "charts-" + Guid.NewGuid().ToString("N"))).FullName;
				uPredict view = Open<uPredict>(main, "charts-predict.pcap", Web, "tab_Predict");
				PropertyTable bag = Ui.Field<PropertyTable>(view, "bag");
				DataView dv = Ui.Field<DataView>(view, "dv");
				C1Chart chart = Chart(view);
				// Five round trips are the Web segment's five objects; the two errors are its 404
				// and 500.
				Assert.Equal(5, bag["Round Trips"]);
				Assert.Equal(2, bag["Errors"]);
				Assert.Equal("Excellent", bag["Performance Rating"]);

				//## One row per scenario connection plus the current speed, slowest last, drawn as stacked bars
				Assert.Equal(new[] { "LAN", "Current Speed", "T1", "DSL", "Modem 56K" }, dv.Cast<DataRowView>().Select(r => (string)r["name"]));
				// The chart's bars follow the rows of dv in the same order.
				Assert.Equal(dv.Cast<DataRowView>().Select(r => (string)r["name"]), Labels(chart));
				Assert.Equal(new[] { "Server Processing", "Bandwidth Delay", "RoundTrip Delay" }, Series(chart).Select(s => s.Label));
				for (int k = 0; k < 3; k++)
					Assert.Equal(dv.Cast<DataRowView>().Select(r => r[new[] { "pdelay", "bdelay", "rdelay" }[k]]), Points(chart.ChartGroups[0].ChartData[k].Y, dv.Count));
				DataRowView modem = dv[4];
				Bitmap picture = Picture(chart);
				// X 4 is the Modem 56K row. Bandwidth delay is stacked on server processing, so
				// halfway up that second part is Orange, and halfway up the third, the round-trip
				// part, is Red.
				Assert.Equal(Color.Orange.ToArgb(), At(chart, picture, 4, Convert.ToDouble(modem["pdelay"]) + Convert.ToDouble(modem["bdelay"]) / 2).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), At(chart, picture, 4, Convert.ToDouble(modem["pdelay"]) + Convert.ToDouble(modem["bdelay"]) + Convert.ToDouble(modem["rdelay"]) / 2).ToArgb());

				//## A slower current link recomputes every row
				object[] before = dv.Cast<DataRowView>().Select(r => r["response"]).ToArray();
				// 0.01 Mbps shows as 10 in the Current Speed row's bandwidth column, 0.01 × 1000.
				bag["Bandwidth (Mbps)"] = 0.01;
				bag["Latency (ms)"] = 300;
				Ui.Call(view, "propertyGrid1_PropertyValueChanged", null, null);
				dv = Ui.Field<DataView>(view, "dv");
				Assert.Equal(10, dv.Cast<DataRowView>().First(r => (string)r["name"] == "Current Speed")["bandwidth"]);
				// Every scenario row's new response must differ from all the values taken before
				// the edit.
				Assert.All(dv.Cast<DataRowView>().Where(r => (string)r["name"] != "Current Speed"), r => Assert.DoesNotContain(r["response"], before));
			}
		}

		[Fact]
		public void PredictWithNoScenarioLeftTakesResetAndLinkEdits()
		{
			using (fMain main = Ui.Start())
			{
				Singleton.GetSingleton().userPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "charts-" + Guid.NewGuid().ToString("N"))).FullName;
				// With its only scenario deleted before the view opens, the scenario list is
				// empty, and reset and a latency edit must then run without any message.
				new cSettings().delScenario("Default");
				uPredict view = Open<uPredict>(main, "charts-noscenario.pcap", Web, "tab_Predict");
				Assert.Empty(Ui.Field<ToolStripComboBox>(view, "cboScenario").Items);
				Assert.Empty(Ui.Messages(() =>
				{
					Ui.Call(view, "tbReset_Click", null, null);
					Ui.Field<PropertyTable>(view, "bag")["Latency (ms)"] = 300;
					Ui.Call(view, "propertyGrid1_PropertyValueChanged", null, null);
				}));
			}
		}

		[Fact]
		public void PredictScenarioEditsShowInTheList()
		{
			using (fMain main = Ui.Start())
			{
				Singleton.GetSingleton().userPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "charts-" + Guid.NewGuid().ToString("N"))).FullName;
				uPredict view = Open<uPredict>(main, "charts-scenario.pcap", Web, "tab_Predict");
				// step goes 0, 1, 2 so each action runs once however many ticks pass: open the
				// new-scenario form from the editor, fill it in and save it, then close the editor
				// with OK once that form has gone.
				int step = 0;
				using (var timer = new Timer { Interval = 100 })
				{
					timer.Tick += delegate
					{
						Form edit = Application.OpenForms.OfType<fPredictEdit>().FirstOrDefault();
						Form scenario = Application.OpenForms.OfType<fPredictScenario>().FirstOrDefault();
						if (step == 0 && edit != null)
						{
							step = 1;
							// BeginInvoke queues the click, so this tick returns before the
							// new-scenario form runs.
							edit.BeginInvoke((Action)(() => Ui.Call(edit, "btnNewScenario_Click", null, null)));
						}
						else if (step == 1 && scenario != null)
						{
							step = 2;
							string[] values = { "Branch", "Satellite", "512", "600", "70" };
							string[] fields = { "txtScenario", "txtConnection", "txtBandwidth", "txtLatency", "txtUtilization" };
							for (int i = 0; i < 5; i++)
								Ui.Type(scenario, fields[i], values[i]);
							Ui.Call(scenario, "btnSave_Click", null, null);
						}
						else if (step == 2 && scenario == null && edit != null)
							edit.DialogResult = DialogResult.OK;
					};
					timer.Start();
					// Runs the editor; the timer's ticks drive it from within its modal loop.
					Ui.Call(view, "tbEditScenario_Click", null, null);
				}
				ToolStripComboBox list = Ui.Field<ToolStripComboBox>(view, "cboScenario");
				// Branch is listed before Default.
				Assert.Equal(new object[] { "Branch", "Default" }, list.Items.Cast<object>());
				list.SelectedItem = "Branch";
				// Branch holds only the Satellite connection, so its chart has that row and the
				// Current Speed row.
				Assert.Equal(new[] { "Current Speed", "Satellite" }, Labels(Chart(view)));
			}
		}

		[Fact]
		public void ErrorsReportHasABarPerErrorOrTheNoErrorsHeader()
		{
			using (fMain main = Ui.Start())
			{
				// With a null segment the report shows both of the Web segment's errors, one
				// series each, labelled with its count and status, each with the single value 1.
				uReportErrors view = Open<uReportErrors>(main, "charts-errors.pcap", null, "report_Errors");
				C1Chart chart = Chart(view);
				Assert.Equal(new[] { string.Format(Properties.Resources.RES_0182, "1", "HTTP 404 Not Found"), string.Format(Properties.Resources.RES_0182, "1", "HTTP 500 Internal Server Error") }, Series(chart).Select(s => s.Label));
				Assert.Equal(new object[] { 1.0, 1.0 }, Series(chart).Select(s => s.Y[0]));
				//## Export to a name that is not .xls, .csv or .txt writes nothing and says so
				string dat = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
				Assert.Equal(new[] { Properties.Resources.RES_0269 }, Ui.Messages(() => Ui.Choose(dat, () => Ui.Call(view, "tbExport_Click", null, null))));
				Assert.False(File.Exists(dat));

				// The API segment's objects all return 200, so this second report has no series
				// and shows the no-errors header.
				chart = Chart(Open<uReportErrors>(main, "charts-noerrors.pcap", Api, "report_Errors"));
				Assert.Equal(0, chart.ChartGroups[0].ChartData.SeriesList.Count);
				Assert.Equal(Properties.Resources.RES_0181, chart.Header.Text);
			}
		}

		[Fact]
		public void TopTenSelectsBySizeOrDurationProtocolAndCount()
		{
			using (fMain main = Ui.Start())
			{
				uReportTopTen view = Open<uReportTopTen>(main, "charts-topten.pcap", null, "report_Top10");
				C1Chart chart = Chart(view);
				// Ranked by size, ten of the twelve objects: the API objects of 10 down to 2 KB,
				// /logo.png at 6, /index.html at 3 and /app.js at 1. The two 10-byte error bodies
				// fall outside the ten, and each Y equals the KB given in Capture.
				Assert.Equal(new[] { "GET/api/7", "GET/api/6", "GET/api/5", "GET/api/4", "GET/logo.png", "GET/api/3", "GET/api/2", "GET/index.html", "GET/api/1", "GET/app.js" }, Labels(chart));
				Assert.Equal(new object[] { 10u, 9u, 8u, 7u, 6u, 5u, 4u, 3u, 2u, 1u }, Points(chart.ChartGroups[0].ChartData[0].Y, 10));
				//## X runs up the left side, where the view draws the names
				int px = 0, p0 = 0, p9 = 0;
				chart.ChartGroups[0].DataCoordToCoord(0, 0, ref px, ref p0);
				chart.ChartGroups[0].DataCoordToCoord(9, 0, ref px, ref p9);
				Assert.True(p9 < p0);

				ToolStripComboBox report = Ui.Field<ToolStripComboBox>(view, "cboReport"), protocol = Ui.Field<ToolStripComboBox>(view, "cboProtocol"), count = Ui.Field<ToolStripComboBox>(view, "cboCount");
				// Index 1 ranks by duration, and /app.js, at 0.4 to 1.3 s, is the longest.
				report.SelectedIndex = 1;
				Assert.Equal("GET/app.js", Labels(chart)[0]);
				Assert.Equal(10, Labels(chart).Length);
				// Count index 4 is large enough to show all twelve objects.
				count.SelectedIndex = 4;
				Assert.Equal(12, Labels(chart).Length);
				// Protocol index 1 matches none of these objects, and the header names that
				// protocol.
				protocol.SelectedIndex = 1;
				Assert.Empty(Labels(chart));
				Assert.Equal(string.Format(Properties.Resources.RES_0229, protocol.Text), chart.Header.Text);
				// Protocol index 3 with count index 0 brings back ten bars.
				protocol.SelectedIndex = 3;
				count.SelectedIndex = 0;
				Assert.Equal(10, Labels(chart).Length);

				//## The host name items hide their columns, as the other column items do
				Singleton.GetSingleton().userPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "charts-" + Guid.NewGuid().ToString("N"))).FullName;
				// Each item is clicked once, and its grid column must then be hidden.
				foreach (var (item, column) in new[] { ("menuRequestName", "request_name"), ("menuResponseName", "response_name") })
				{
					Ui.Field<ToolStripMenuItem>(view, item).PerformClick();
					Assert.False(Ui.Field<C1.Win.C1FlexGrid.C1FlexGrid>(view, "gData").Cols[column].Visible);
				}

				//## A segment's report keeps to the segment's objects, at the start and after a new choice
				Ui.Import(main, Capture("charts-topten-api.pcap", 3, 3, 3, 3));
				// Four extra 3 KB API objects make eleven objects in the API segment and sixteen
				// in all; this view opens on the API segment.
				view = Ui.Open<uReportTopTen>(main, "report_Top10", "charts-topten-api.pcap", Api);
				Assert.Equal(10, Labels(Chart(view)).Length);
				Assert.All(Labels(Chart(view)), l => Assert.StartsWith("GET/api/", l));
				Ui.Field<ToolStripComboBox>(view, "cboCount").SelectedIndex = 4;
				// Eleven, not sixteen, so the segment limit still holds after the count changes.
				Assert.Equal(11, Labels(Chart(view)).Length);
				Assert.All(Labels(Chart(view)), l => Assert.StartsWith("GET/api/", l));
			}
		}

		[Fact]
		public void ObjectThroughputHasABarPerObject()
		{
			using (fMain main = Ui.Start())
			{
				C1Chart chart = Chart(Open<uReportOThru>(main, "charts-othru.pcap", Web, "report_ObjectThroughput"));
				DataTable objects = Singleton.GetSingleton().ds.Tables["charts-othru.pcap_objects"];
				DataRow[] rows = objects.Select("response_ip = '10.0.0.2'", "request_frame");
				Assert.Equal(rows.Select(r => (string)r["object_name"]), Labels(chart));
				Assert.Equal(rows.Select(r => r["throughput"]), Points(chart.ChartGroups[0].ChartData[0].Y, rows.Length));
				Assert.True(chart.ChartArea.Inverted);
			}
		}

		[Fact]
		public void ApplicationThroughputHasALinePerSegmentOverSeconds()
		{
			using (fMain main = Ui.Start())
			{
				uReportAThru view = Open<uReportAThru>(main, "charts-athru.pcap", null, "report_AppThroughput");
				C1Chart chart = Chart(view);
				// The labels are compared sorted.
				Assert.Equal(new[] { Web, Api }, Series(chart).Select(s => s.Label).OrderBy(l => l));
				foreach (ChartDataSeries s in Series(chart))
					Assert.Equal(new object[] { 0.0, 1.0, 2.0, 3.0, 4.0 }, Points(s.X, s.PointData.Length));
				// The points are KB per second, so their sum over both lines equals all frame
				// bytes divided by 1024, to six places.
				double kb = Series(chart).Sum(s => Points(s.Y, s.PointData.Length).Sum(Convert.ToDouble));
				Assert.Equal(Singleton.GetSingleton().ds.Tables["charts-athru.pcap_frames"].Rows.Cast<DataRow>().Sum(r => (int)r["size"]) / 1024.0, kb, 6);
				//## The axes follow the data: all seconds across, every per-second rate under the top
				Assert.Equal(0, chart.ChartArea.AxisX.Min);
				Assert.Equal(4, chart.ChartArea.AxisX.Max);
				Assert.Equal(0, chart.ChartArea.AxisY.Min);
				Assert.True(Series(chart).All(s => Points(s.Y, 5).All(y => (double)y <= chart.ChartArea.AxisY.Max)));
				//## The grid gives each second's bytes as kilobytes per second
				C1.Win.C1FlexGrid.C1FlexGrid grid = Ui.Field<C1.Win.C1FlexGrid.C1FlexGrid>(view, "gData");
				// Takes the first data row with traffic; its throughput shows size / 1024 with one
				// decimal, so 2048 bytes shows as 2.0 KB/s.
				int row = Enumerable.Range(1, grid.Rows.Count - 1).First(r => (double)grid.GetData(r, "size") > 0);
				Assert.Equal(((double)grid.GetData(row, "size") / 1024).ToString("#,##0.0") + " KB/s", grid.GetDataDisplay(row, "throughput"));
			}
		}
	}
}
