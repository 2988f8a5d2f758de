using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrareDor;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>
	/// fActivate and uReportFrames, driven through their own controls and handlers.
	/// </summary>
	public class FormsTests
	{
		[Fact]
		public void ActivateRefusesWrongKey()
		{
			using (fActivate f = new fActivate())
			{
				f.Show();
				Ui.Type(f, "txtKey", "ABCDE00000FGHIJKLMNOPQRST");
				for (int product = 0; product < 3; product++)
				{
					Ui.Field<ComboBox>(f, "cboProduct").SelectedIndex = product;
					Assert.False((bool)Ui.Call(f, "acceptKey"));
				}
			}
		}

		[Fact]
		public void FramesReportListsSegmentFrames()
		{
			//## Import a capture of three frames, two of them between 10.0.0.1 and 10.0.0.2
			Singleton sconn = Singleton.GetSingleton();
			string name = "formstest.pcap", file = Path.Combine(Path.GetTempPath(), name);
			Captures.Pcap(file, new List<(ulong, byte[])> {
				(0, Captures.Tcp("10.0.0.1", 50000, "10.0.0.2", 80, 1, 1, "GET /a HTTP/1.1\r\n\r\n")),
				(1000, Captures.Tcp("10.0.0.3", 50001, "10.0.0.1", 80, 1, 1, "")),
				(2000, Captures.Tcp("10.0.0.2", 80, "10.0.0.1", 50000, 1, 20, "HTTP/1.1 200 OK\r\n\r\n")) });
			// fMain serves only the import and is closed before the report is built on its own
			// host form.
			fMain main = Ui.Start();
			Ui.Import(main, file);
			main.Close();
			// The segment's name is read from the imported segments table by its two addresses, in
			// either order.
			string segment = (string)sconn.ds.Tables[name + "_segments"].Select("ip1 in ('10.0.0.1', '10.0.0.2') and ip2 in ('10.0.0.1', '10.0.0.2')")[0]["segment"];

			//## The report lists that segment's frames in both directions
			using (Form host = new Form())
			{
				uReportFrames report = new uReportFrames(name, segment);
				host.Controls.Add(report);
				host.Show();
				DataView dv = Ui.Field<DataView>(report, "dv");
				Assert.Same(dv, Ui.Field<C1.Win.C1FlexGrid.C1FlexGrid>(report, "gData").DataSource);
				Assert.Equal(new object[] { "10.0.0.1", "10.0.0.2" }, new[] { dv[0]["source_ip"], dv[1]["source_ip"] });
				Assert.Equal(2, dv.Count);
				Assert.Equal(string.Format(DrareDor.Properties.Resources.RES_0200, 2), Ui.Field<ToolStripLabel>(report, "status").Text);
			}
			File.Delete(file);
		}
	}
}
