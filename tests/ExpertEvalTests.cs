using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrareDor;
using Xunit;
using R = DrareDor.Properties.Resources;

namespace DrareDor.Tests
{
	/// <summary>
	/// uExpertEval driven through its own handlers, each test on a fresh user folder.
	/// </summary>
	public class ExpertEvalTests : UserFolderTests
	{
		Form host = new Form();

		public override void Dispose()
		{
			host.Dispose();
			base.Dispose();
		}

		uExpertEval open()
		{
			uExpertEval u = new uExpertEval();
			host.Controls.Clear();
			host.Controls.Add(u);
			host.Show();
			Application.DoEvents();
			return u;
		}

		static string[] click(uExpertEval u, string handler)
		{
			return Ui.Messages(() => Ui.Call(u, handler, null, EventArgs.Empty)).ToArray();
		}

		[Fact]
		public void ContactAndIssueChecksRefuse()
		{
			uExpertEval u = open();
			TabControl tabs = Ui.Field<TabControl>(u, "tabWizard");

			//## An invalid contact address is refused and not saved
			Ui.Type(u, "txtEmail", "ann@acme");
			Assert.Equal(new[] { R.RES_2058 }, click(u, "bNext1_Click"));
			Assert.Equal(0, tabs.SelectedIndex);
			Assert.Null(new cSettings().loadSetting("email", "contact"));

			//## The issue page names the first empty field until all four are filled
			string[] fields = { "txtTitle", "txtDescription", "txtEnvironment", "txtSpecifics" };
			string[] texts = { R.RES_2022, R.RES_2025, R.RES_2028, R.RES_2031 };
			for (int i = 0; i < fields.Length; i++)
			{
				Assert.Equal(new[] { texts[i] }, click(u, "bNext2_Click"));
				Assert.Equal(0, tabs.SelectedIndex);
				Ui.Type(u, fields[i], "x");
			}
			Assert.Empty(click(u, "bNext2_Click"));
			Assert.Equal(2, tabs.SelectedIndex);

			//## Send with no capture file is refused before anything is sent
			Ui.Type(u, "txtEmail", "ann@acme.com");
			Assert.Equal(new[] { R.RES_2065 }, click(u, "bSend_Click"));
			Assert.False(Ui.Field<Timer>(u, "timer1").Enabled);
		}

		[Fact]
		public void ContactTeamAndPortSurviveANewView()
		{
			uExpertEval u = open();
			Ui.Type(u, "txtName", "Ann Tester");
			Ui.Type(u, "txtCompany", "Acme Ltd");
			Ui.Type(u, "txtEmail", "ann@acme.com");
			Ui.Type(u, "txtPhone", "555-0199");
			Assert.Empty(click(u, "bNext1_Click"));
			Assert.Equal(1, Ui.Field<TabControl>(u, "tabWizard").SelectedIndex);

			//## Team addresses: valid ones are added, a duplicate in other case and an invalid one refused
			foreach (string address in new[] { "bob@acme.com", "carol@acme.org" })
			{
				Ui.Type(u, "txtAddEmail", address);
				Assert.Empty(click(u, "bAddEmail_Click"));
			}
			Ui.Type(u, "txtAddEmail", "BOB@ACME.COM");
			Assert.Equal(new[] { R.RES_2060 }, click(u, "bAddEmail_Click"));
			Ui.Type(u, "txtAddEmail", "dave");
			Assert.Equal(new[] { R.RES_2058 }, click(u, "bAddEmail_Click"));
			Assert.Empty(click(u, "mnuPort8889_Click"));

			//## A new view restores them
			u = open();
			Assert.Equal(new[] { "Ann Tester", "Acme Ltd", "ann@acme.com", "555-0199" },
				new[] { "txtName", "txtCompany", "txtEmail", "txtPhone" }.Select(f => Ui.Field<TextBox>(u, f).Text));
			Assert.Equal(new object[] { "bob@acme.com", "carol@acme.org" }, Ui.Field<ListBox>(u, "lstEmailAddress").Items.Cast<object>());
			Assert.True(Ui.Field<ToolStripMenuItem>(u, "mnuPort8889").Checked);
			Assert.False(Ui.Field<ToolStripMenuItem>(u, "mnuPort25").Checked);
		}

		[Fact]
		public void SendWithNoServerShowsFailure()
		{
			//## A mail port that nothing listens on, whatever the mail host resolves to
			new cSettings().saveSetting("1", "mailport", "misc");
			uExpertEval u = open();
			Ui.Type(u, "txtEmail", "ann@acme.com");
			foreach (string field in new[] { "txtTitle", "txtDescription", "txtEnvironment", "txtSpecifics" })
				Ui.Type(u, field, "x");
			string capture = Path.Combine(dir, "a.pcap");
			File.WriteAllBytes(capture, new byte[24]);
			Ui.Field<ListView>(u, "lvFiles").Items.Add(capture);

			//## Send runs from the timer; its failure is shown, and the form stays ready to retry
			Button send = Ui.Field<Button>(u, "bSend");
			string[] shown = Ui.Messages(() =>
			{
				Ui.Call(u, "bSend_Click", null, EventArgs.Empty);
				Assert.False(send.Enabled);
				for (DateTime end = DateTime.Now.AddSeconds(60); !send.Enabled && DateTime.Now < end; )
					Application.DoEvents();
			}).ToArray();
			Assert.True(send.Enabled);
			Assert.Single(shown);
			Assert.StartsWith("Status: Error - " + shown[0], Ui.Field<ToolStripStatusLabel>(u, "txtStatus").Text);
			Assert.False(Ui.Field<ToolStripProgressBar>(u, "progressBar").Visible);
			Assert.Single(Ui.Field<ListView>(u, "lvFiles").Items.Cast<ListViewItem>());
			Assert.Equal("x", Ui.Field<TextBox>(u, "txtTitle").Text);
		}
	}
}
