/*
 * Drives the main window as a user would, reaching its private handlers and controls by name
 * through the Ui helpers: start, import, drop, every command, closing files and views, window
 * bounds and the analysis log. Each test class instance has its own temporary folder. Dispose
 * removes from the shared DataSet every table whose name starts with "main_", which is why every
 * capture here carries that prefix. Capture writes a two-segment capture. Answer closes modal
 * forms from a timer so that commands which open dialogs return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrareDor.Properties;
using TD.SandDock;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>
	/// The main window as a user meets it: start, import, every menu and toolbar command,
	/// closing files and views, the saved window and the analysis log.
	/// </summary>
	public class MainTests : IDisposable
	{
		/// <summary>
		/// A new GUID per instance keeps the folders of separate tests apart.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "DrareDor.Main." + Guid.NewGuid().ToString("N"));

		public MainTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			DataTableCollection tables = Singleton.GetSingleton().ds.Tables;
			// The matching tables are copied into a list first, since removing them while
			// enumerating the collection itself would change it mid-loop.
			foreach (DataTable t in tables.Cast<DataTable>().Where(t => t.TableName.StartsWith("main_")).ToList())
				tables.Remove(t);
			Directory.Delete(dir, true);
		}

		/// <summary>A capture of two segments: 10.0.0.1 to .2 (200, then 404) and to .3 (200).</summary>
		string Capture(string name)
		{
			var frames = new List<(ulong, byte[])>();
			foreach (var (server, port, path, status, t) in new[] { ("10.0.0.2", 50000, "/a", "200 OK", 0UL),
				("10.0.0.2", 50000, "/b", "404 Not Found", 100000UL), ("10.0.0.3", 50001, "/c", "200 OK", 200000UL) })
			{
				string get = "GET " + path + " HTTP/1.1\r\n\r\n", resp = "HTTP/1.1 " + status + "\r\n\r\n" + new string('x', 500);
				// Sequence and acknowledgement numbers are offset by the start time, so the
				// exchange at 100000 µs uses 101000 and 109000.
				uint seq = 1000 + (uint)t, ack = 9000 + (uint)t;
				frames.Add((t, Captures.Tcp("10.0.0.1", port, server, 80, seq, ack, get)));
				// Each response comes 30 ms after its GET and acknowledges the end of it.
				frames.Add((t + 30000, Captures.Tcp(server, 80, "10.0.0.1", port, ack, seq + (uint)get.Length, resp)));
			}
			string file = Path.Combine(dir, name);
			// The extension picks the format, as it does on import.
			if (name.EndsWith(".cap")) Captures.Netmon(file, frames); else Captures.Pcap(file, frames);
			return file;
		}

		static TreeView Tree(fMain main) { return Ui.Field<TreeView>(main, "tvCaptures"); }
		static int Tabs(fMain main) { return Ui.Field<SandDockManager>(main, "sandDockManager1").Documents.Length; }
		/// <summary>
		/// Single throws unless exactly one top-level node has the text.
		/// </summary>
		static TreeNode Node(fMain main, string name) { return Tree(main).Nodes.Cast<TreeNode>().Single(n => n.Text == name); }
		/// <summary>
		/// Invokes a private event handler with the window as sender, as a real click would.
		/// </summary>
		static void Click(fMain main, string handler) { Ui.Call(main, handler, main, EventArgs.Empty); }

		/// <summary>Runs action while a timer closes each modal form of the given types with result.</summary>
		static List<string> Answer(DialogResult result, Action action, params string[] types)
		{
			var closed = new List<string>();
			// A Windows Forms timer ticks on the UI thread, so it still fires while a modal dialog
			// runs its own message loop inside action; setting DialogResult closes that dialog and
			// lets action return.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
						if (types.Contains(f.GetType().Name)) { closed.Add(f.GetType().Name); f.DialogResult = result; }
				};
				timer.Start();
				action();
			}
			return closed;
		}

		[Fact]
		public void StartsUnlicensedWithWelcomeAndAsksForACapture()
		{
			fMain main = Ui.Start();
			Assert.Equal(Resources.RES_0002, main.Text);
			Assert.Empty(Tree(main).Nodes);
			Assert.IsType<uWelcome>(Ui.Field<SandDockManager>(main, "sandDockManager1").Documents.Single().Controls[0]);
			// With nothing imported, the dashboard command shows exactly one message, which
			// contains "no Application Captures".
			Assert.Contains("no Application Captures", Assert.Single(Ui.Messages(() => Click(main, "menuDashboard_Click"))));
			main.Close();
		}

		[Fact]
		public void ImportListsEachFileWithItsSegments()
		{
			fMain main = Ui.Start();
			Ui.Import(main, Capture("main_import.pcap"), Capture("main_import.cap"));
			foreach (string name in new[] { "main_import.pcap", "main_import.cap" })
				Assert.Equal(new[] { "10.0.0.1 - 10.0.0.2", "10.0.0.1 - 10.0.0.3" },
					Node(main, name).Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
			main.Close();
		}

		[Fact]
		public void DropRefusesOtherFilesAndNamesAlreadyListed()
		{
			fMain main = Ui.Start();
			Ui.Import(main, Capture("main_drop.pcap"));
			foreach (string refused in new[] { Path.Combine(dir, "notes.txt"), Path.Combine(dir, "main_drop.pcap") })
			{
				// Each drop pairs a valid capture with one refused file, first a non-capture
				// extension, then a name already listed, and each drop must show exactly one
				// message.
				var drop = new DataObject(DataFormats.FileDrop, new[] { Capture("main_drop.cap"), refused });
				Assert.Single(Ui.Messages(() => Ui.Call(main, "tvCaptures_DragDrop", main,
					new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.None))));
			}
			// After both drops, the window's secondThread field is expected to be null.
			Assert.Null(Ui.Field<System.Threading.Thread>(main, "secondThread"));
			main.Close();
		}

		[Fact]
		public void EveryCommandOpensItsTabOrDialog()
		{
			string[] tabs = { "bDashboard_Click", "bMap_Click", "bPredict_Click", "bObjects_Click", "bTraffic_Click",
				"menuDashboard_Click", "menuMap_Click", "menuPredict_Click", "menuObjects_Click", "menuTraffic_Click",
				"menuSubErrors_Click", "menuSubTopTen_Click", "menuSubAppThru_Click", "menuSubObjThru_Click", "menuSubFrame_Click",
				"menuErrors_Click", "menuTopTen_Click", "menuAppThru_Click", "menuObjThru_Click", "menuFrame_Click",
				"bExpert_Click", "menuExpert_Click", "bHelp_Click", "menuContents_Click", "menuGetStarted_Click",
				"menuStatusCodes_Click", "menuUpdate_Click", "menuKnownIssues_Click", "menuWelcomeTab_Click" };
			string[] dialogs = { "fConfigure", "fActivate", "fAbout" };
			fMain main = Ui.Start();
			Ui.Import(main, Capture("main_commands.pcap"));
			TreeNode file = Node(main, "main_commands.pcap");
			// Every command is tried with the whole capture selected and then with its first
			// segment.
			foreach (TreeNode node in new[] { file, file.Nodes[0] })
			{
				Tree(main).SelectedNode = node;
				foreach (string handler in tabs)
				{
					int before = Tabs(main);
					Assert.Empty(Ui.Messages(() => Click(main, handler)));
					// Each tab command must add exactly one document; the handler name is the
					// failure message.
					Assert.True(Tabs(main) == before + 1, handler);
				}
				List<string> closed = null;
				Assert.Empty(Ui.Messages(() => closed = Answer(DialogResult.Cancel, () =>
				{
					Click(main, "menuDecodeAs_Click");
					Click(main, "menuActivate_Click");
					Click(main, "menuAbout_Click");
				}, dialogs)));
				// The decode-as, activate and about commands must open fConfigure, fActivate and
				// fAbout, in that order, with no message box.
				Assert.Equal(dialogs, closed);
			}
			main.Close();
		}

		[Fact]
		public void CloseFileRemovesTheCaptureAndCloseViewsEveryTab()
		{
			fMain main = Ui.Start();
			Ui.Import(main, Capture("main_close.pcap"));
			Tree(main).SelectedNode = Node(main, "main_close.pcap").Nodes[1];
			Click(main, "menuDashboard_Click");
			Click(main, "menuMap_Click");
			// Yes answers the message box that closing the file shows.
			Answer(DialogResult.Yes, () => Click(main, "menuCloseFile_Click"), "MessageBoxForm");
			Assert.DoesNotContain("main_close.pcap", Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Null(Singleton.GetSingleton().ds.Tables["main_close.pcap_segments"]);
			// Closing the file leaves its views: the welcome tab, the dashboard and the map.
			Assert.Equal(3, Tabs(main));
			//## The strip's close closes the selected view: the map after the dashboard shows at once, then the map goes
			Button close = Ui.Field<Panel>(main, "panel1").Controls.OfType<Button>().Single();
			TabControl strip = Ui.Field<Panel>(main, "panel1").Controls.OfType<TabControl>().Single();
			strip.SelectedIndex = 1;
			close.PerformClick();
			Assert.True(strip.SelectedTab.Visible && strip.SelectedTab.Controls[0] is uMap && strip.SelectedTab.Controls[0].Visible);
			close.PerformClick();
			// After both views are closed, only the welcome document is left.
			Assert.IsType<uWelcome>(Ui.Field<SandDockManager>(main, "sandDockManager1").Documents.Single().Controls[0]);
			Click(main, "menuClose_Click");
			// menuClose_Click closes every tab, the welcome tab included.
			Assert.Equal(0, Tabs(main));
			//## A capture with no IPv4 frame has no segment, and closes all the same
			string empty = Path.Combine(dir, "main_empty.pcap");
			// One frame of 60 zero bytes holds no IPv4 packet, so the capture has no segment.
			Captures.Pcap(empty, new[] { (0UL, new byte[60]) });
			Ui.Import(main, empty);
			Tree(main).SelectedNode = Node(main, "main_empty.pcap");
			Assert.Single(Answer(DialogResult.Yes, () => Click(main, "menuCloseFile_Click"), "MessageBoxForm"));
			Assert.Null(Singleton.GetSingleton().ds.Tables["main_empty.pcap_segments"]);
			main.Close();
		}

		[Fact]
		public void ImportTellsOfEachFileItCannotReadAndGoesOn()
		{
			string damaged = Capture("main_damaged.pcap"), text = Path.Combine(dir, "main_text.pcap");
			// Overwrites the four bytes at offset 32 with 0x80000000; after the 24-byte pcap file
			// header and the first 8 bytes of a record header, this is the first record's captured
			// length.
			using (FileStream f = File.OpenWrite(damaged)) { f.Seek(32, SeekOrigin.Begin); f.Write(BitConverter.GetBytes(0x80000000u), 0, 4); }
			File.WriteAllText(text, "not a capture");
			fMain main = Ui.Start();
			List<string> messages = Ui.Messages(() => Ui.Import(main, damaged, text, Capture("main_after.cap")));
			// One message for each unreadable file, and the second is RES_0047.
			Assert.Equal(2, messages.Count);
			Assert.Equal(Resources.RES_0047, messages[1]);
			// The capture after the two bad files is still imported with both of its segments.
			Assert.Equal(2, Node(main, "main_after.cap").Nodes.Count);
			main.Close();
		}

		[Fact]
		public void WindowBoundsAreRestoredAtTheNextStart()
		{
			fMain main = Ui.Start();
			// Bounds and splitter position set here must come back after a close and a new start.
			main.SetBounds(40, 30, 700, 500);
			Ui.Field<SplitContainer>(main, "splitContainer1").SplitterDistance = 150;
			main.Close();
			main = Ui.Start();
			Assert.Equal(new Rectangle(40, 30, 700, 500), main.Bounds);
			Assert.Equal(150, Ui.Field<SplitContainer>(main, "splitContainer1").SplitterDistance);
			main.Close();
		}

		[Fact]
		public void LogAnalysisOnWritesTheLogOnImport()
		{
			fMain main = Ui.Start();
			// The log file is written under userPath, here the test's own folder.
			Singleton.GetSingleton().userPath = dir;
			// cDecode keeps the log path of its first use; an earlier test may have set it.
			typeof(cDecode).GetField("logPathFile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
			// The item starts unchecked so that the click's result does not depend on what an
			// earlier test left.
			Ui.Field<ToolStripMenuItem>(main, "menuLogAnalysis").Checked = false;
			Click(main, "menuLogAnalysis_Click");
			Ui.Import(main, Capture("main_log.pcap"));
			// The log names the decodeObjects call together with the file it ran on.
			Assert.Contains("decodeObjects(main_log.pcap)", File.ReadAllText(Path.Combine(dir, "DrareDorLog.txt")));
			main.Close();
		}
	}
}
