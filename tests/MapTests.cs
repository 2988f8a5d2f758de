using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Northwoods.Go;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>The conversation map, as fMain opens it on a capture imported through fMain.</summary>
	public class MapTests
	{
		/// <summary>A GET from client to server's port 80 at t µs and its answer 1 ms later.</summary>
		static IEnumerable<(ulong, byte[])> Exchange(string client, string server, ulong t, string status)
		{
			string get = "GET /a HTTP/1.1\r\n\r\n", answer = "HTTP/1.1 " + status + "\r\n\r\n";
			yield return (t, Captures.Tcp(client, 50000, server, 80, 1000, 5000, get));
			yield return (t + 1000, Captures.Tcp(server, 80, client, 50000, 5000, 1000 + (uint)get.Length, answer));
		}

		[Fact]
		public void MapsEachAddressAndSegmentWithTheMetric()
		{
			//## 110.0.0.1 talks first, then 10.0.0.1, the end of its address, a third host, and 10.0.0.1 to itself
			string file = Path.Combine(Path.GetTempPath(), "maptest.pcap");
			Captures.Pcap(file, Exchange("110.0.0.1", "10.0.0.1", 0, "200 OK")
				.Concat(Exchange("192.168.1.5", "10.0.0.1", 10000, "404 Not Found"))
				.Concat(Exchange("110.0.0.1", "192.168.1.5", 20000, "200 OK"))
				.Concat(Exchange("10.0.0.1", "10.0.0.1", 30000, "200 OK")).ToList());
			fMain main = Ui.Start();
			Ui.Import(main, file);
			DataTable segments = Singleton.GetSingleton().ds.Tables["maptest.pcap_segments"];

			//## Open the map of the whole capture, then switch the metric to round trips
			TreeView tree = Ui.Field<TreeView>(main, "tvCaptures");
			tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "maptest.pcap");
			Assert.Empty(Ui.Messages(() => Ui.Call(main, "tab_Map")));
			uMap map = (uMap)Ui.Field<TD.SandDock.SandDockManager>(main, "sandDockManager1").Documents.Last().Controls[0];
			Timer timer = Ui.Field<Timer>(map, "timerDraw");
			GoDocument doc = Ui.Field<GoView>(map, "goView1").Document;
			foreach (var metric in new[] { (0, "protocol", ""), (2, "roundtrips", " RT") })
			{
				Ui.Field<ToolStripComboBox>(map, "cboMetric").SelectedIndex = metric.Item1;
				Assert.Empty(Ui.Messages(() => { while (timer.Enabled) Application.DoEvents(); }));

				//## One node per address, one link per segment labelled with the metric
				Assert.Equal(new[] { "10.0.0.1", "110.0.0.1", "192.168.1.5" }, Ui.Field<List<GoBasicNode>>(doc, "nodes").Select(n => n.Text).OrderBy(s => s));
				Func<GoPort, string> text = p => Ui.Field<GoBasicNode>(p, "Node").Text;
				Assert.Equal(segments.Rows.Cast<DataRow>().Select(r => r["ip1"] + " " + r["ip2"] + " " + r[metric.Item2] + metric.Item3).OrderBy(s => s),
					Ui.Field<List<GoLabeledLink>>(doc.LinksLayer, "Links").Select(l => text(l.FromPort) + " " + text(l.ToPort) + " " + l.MidLabel.Text).OrderBy(s => s));
			}
			Assert.Equal(4, segments.Rows.Count);

			//## Print on a machine with no printer: OK in the print dialog tells so, and the map stays
			using (Timer ok = new Timer { Interval = 100 })
			{
				ok.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList())
						Ui.Find<Button>(f).First(b => b.Text == "OK").PerformClick();
				};
				ok.Start();
				Assert.Equal(new[] { "No printers are installed." }, Ui.Messages(() => Ui.Call(map, "tbPrint_Click", null, null)));
			}
			Assert.Equal(3, Ui.Field<List<GoBasicNode>>(doc, "nodes").Count);

			//## A segment's map links its two addresses once, without 10.0.0.1's talk to itself
			map = Ui.Open<uMap>(main, "tab_Map", "maptest.pcap", "110.0.0.1 - 10.0.0.1");
			timer = Ui.Field<Timer>(map, "timerDraw");
			while (timer.Enabled) Application.DoEvents();
			Assert.Single(Ui.Field<List<GoLabeledLink>>(Ui.Field<GoView>(map, "goView1").Document.LinksLayer, "Links"));
			main.Close();
			File.Delete(file);
		}
	}
}
