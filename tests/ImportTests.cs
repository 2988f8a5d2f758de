/*
 * Writes small synthetic TCP captures in pcap and Netmon formats, runs each through the same
 * decode steps the main window uses, and checks the rows that land in the shared DataSet. Exchange
 * builds the timed frames. Import writes the file, creates the file's tables, feeds every frame to
 * cDecode, then decodes segments and, after them, objects. AssertExchange checks the frames,
 * segment and object tables that result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

namespace DrareDor.Tests
{
	/// <summary>
	/// Imports small captures through the calls fMain.readNetmon and readEthereal make. Tables
	/// are keyed by file name in the shared DataSet, so every test uses its own file name.
	/// </summary>
	public class ImportTests : UserFolderTests
	{
		const string Client = "10.0.0.1", Server = "10.0.0.2";
		const string Get = "GET /a HTTP/1.1\r\nHost: x\r\n\r\n";
		/// <summary>
		/// A 404 answer with 1100 filler bytes after its headers, so the decoded object counts as
		/// an error with code "404".
		/// </summary>
		static readonly string Response = "HTTP/1.1 404 Not Found\r\nContent-Type: text/html\r\n\r\n" + new string('x', 1100);

		/// <summary>
		/// The process-wide instance whose DataSet holds every imported table; the user-port test
		/// also changes its userPort and userProtocol settings.
		/// </summary>
		static readonly Singleton sconn = Singleton.GetSingleton();
		/// <summary>GET at 0 ms, the 404 response at 40 ms, the client's bare ACK at 41 ms.</summary>
		static List<(ulong us, byte[] data)> Exchange(int port = 80, ulong start = 0)
		{
			// Sequence numbers just past each payload: the 28-character GET gives 1028, which the
			// response acknowledges, and the 1151-character response gives 6151, which the closing
			// ACK acknowledges.
			uint reqEnd = 1000 + (uint)Get.Length, respEnd = 5000 + (uint)Response.Length;
			// Times are in microseconds, so the offsets of 40000 and 41000 are the 40 ms and 41 ms
			// that AssertExchange expects; start shifts all three frames.
			return new List<(ulong, byte[])> {
				(start, Captures.Tcp(Client, 50000, Server, port, 1000, 5000, Get)),
				(start + 40000, Captures.Tcp(Server, port, Client, 50000, 5000, reqEnd, Response)),
				(start + 41000, Captures.Tcp(Client, 50000, Server, port, reqEnd, respEnd, "")) };
		}

		/// <summary>What fMain.readNetmon (.cap) or readEthereal (other) does with the file.</summary>
		string Import(string name, Action<string> write)
		{
			string file = Path.Combine(dir, name);
			write(file);
			// The tables named after the file are created before any frame is added to them.
			new cDataset().createTables(name);
			cDecode decode = new cDecode();
			decode.addPath(name, file);
			// The extension alone picks the reader, so any name not ending in ".cap", such as
			// ".dmp", goes through cEthereal.
			if (name.EndsWith(".cap"))
			{
				cNetmon netmon = new cNetmon();
				Assert.True(netmon.Open(file));
				cNetmon.frame f;
				while ((f = netmon.Next()) != null)
					decode.addFrame(name, f.number, f.time, f.delta, f.data, f.dataOffset, f.dataSize);
			}
			else
			{
				cEthereal ethereal = new cEthereal();
				Assert.True(ethereal.Open(file));
				cEthereal.frame f;
				while ((f = ethereal.Next()) != null)
					decode.addFrame(name, f.number, f.time, f.delta / 1000UL, f.data, f.dataOffset, f.dataSize);
			}
			// Segments are decoded before objects, in the same order for both formats.
			decode.decodeSegmentsFaster(name);
			Assert.True(decode.decodeObjects(name));
			return name;
		}

		/// <summary>
		/// Tables are the file name plus a suffix, for example "exchange.pcap_frames".
		/// </summary>
		static DataRowCollection Rows(string name, string table) { return sconn.ds.Tables[name + table].Rows; }

		/// <summary>Frames, the one segment and the one HTTP object of Exchange.</summary>
		static void AssertExchange(string name)
		{
			DataRowCollection frames = Rows(name, "_frames");
			Assert.Equal(3, frames.Count);
			Assert.Equal(Captures.Start.AddMilliseconds(40), frames[1]["start_time"]);
			Assert.Equal(40UL, frames[1]["delay"]);
			// The GET frame's size is Get.Length plus 40, that is 68.
			Assert.Equal(new object[] { "HTTP", Client, 50000, Server, 80, 1000u, 5000u, 40 + Get.Length },
				new[] { frames[0]["protocol"], frames[0]["source_ip"], frames[0]["source_port"], frames[0]["destination_ip"],
					frames[0]["destination_port"], frames[0]["sequence"], frames[0]["acknowledgement"], frames[0]["size"] });
			// The method and path are joined without a space.
			Assert.Equal("GET/a", frames[0]["description"]);
			Assert.Equal(0, frames[2]["payload"]);

			DataRow segment = Rows(name, "_segments")[0];
			Assert.Single(Rows(name, "_segments"));
			// All three frames fall in one segment with one round trip and one error, the 404; its
			// duration is the 41 ms from the GET to the ACK, in seconds, 0.041.
			Assert.Equal(new object[] { 3, 1, 1, "HTTP", TimeSpan.FromMilliseconds(41).TotalSeconds }, new[] { segment["frames"], segment["roundtrips"], segment["errors"], segment["protocol"], segment["duration"] });

			DataRow obj = Rows(name, "_objects")[0];
			Assert.Single(Rows(name, "_objects"));
			// Frames are numbered from 1 here, so the GET is 1 and the response is 2; the object's
			// duration is the 40 ms between them.
			Assert.Equal(new object[] { 1, 2, 1u, 1, "404", "HTTP", "GET/a", 40L, Client, Server, 80 },
				new[] { obj["request_frame"], obj["response_frame"], obj["size"], obj["error"], obj["error_code"], obj["protocol"],
					obj["object_name"], obj["duration_time"], obj["request_ip"], obj["response_ip"], obj["response_port"] });
		}

		[Fact]
		public void ImportsPcapAndNetmon()
		{
			AssertExchange(Import("exchange.pcap", f => Captures.Pcap(f, Exchange())));
			AssertExchange(Import("exchange.cap", f => Captures.Netmon(f, Exchange())));
		}

		[Fact]
		public void ReadsBigEndianAndNanosecondPcapTheSame()
		{
			// Byte order and timestamp resolution must not change any decoded value.
			AssertExchange(Import("bigendian.pcap", f => Captures.Pcap(f, Exchange(), bigEndian: true)));
			AssertExchange(Import("nanoseconds.pcap", f => Captures.Pcap(f, Exchange(), ns: true)));
			AssertExchange(Import("bigendian-ns.dmp", f => Captures.Pcap(f, Exchange(), bigEndian: true, ns: true)));
		}

		[Fact]
		public void OpenRefusesOtherFiles()
		{
			string netmon = Path.Combine(dir, "netmon.pcap"), text = Path.Combine(dir, "text.pcap");
			Captures.Netmon(netmon, Exchange());
			File.WriteAllText(text, "not a capture at all");
			// The Netmon file, the plain text and the missing path are each refused rather than
			// opened.
			Assert.False(new cEthereal().Open(netmon));
			Assert.False(new cEthereal().Open(text));
			Assert.False(new cEthereal().Open(Path.Combine(dir, "missing.pcap")));
		}

		[Fact]
		public void NetmonTimesHoldPast2To32Microseconds()
		{
			// 2^32 + 704 us is exactly 4294968 ms after the capture start.
			ulong late = (1UL << 32) + 704;
			// This lead frame puts the capture start at zero, so row 1 is the shifted GET.
			var frames = new List<(ulong, byte[])> { (0, Captures.Tcp(Client, 50000, Server, 80, 1, 1, "")) };
			frames.AddRange(Exchange(80, late));
			string name = Import("late.cap", f => Captures.Netmon(f, frames));
			// A 32-bit microsecond count would wrap the GET's time to 704 µs and fail this check.
			Assert.Equal(Captures.Start.AddMilliseconds(4294968), Rows(name, "_frames")[1]["start_time"]);
		}

		[Fact]
		public void ImportsATcpFrameWithNoFlagBitSet()
		{
			var frames = Exchange();
			// A fourth frame, on another client port and with the last argument 0, so it has no
			// flag bit set.
			frames.Add((42000, Captures.Tcp(Client, 50001, Server, 80, 1, 0, "", 0)));
			DataRow bare = Rows(Import("noflags.pcap", f => Captures.Pcap(f, frames)), "_frames")[3];
			Assert.Equal(new object[] { "TCP", "" }, new[] { bare["protocol"], bare["description"] });
		}

		[Fact]
		public void ImportsNetmonFramesCutBySnapLength()
		{
			//## 96 bytes cut the response inside its headers, 60 before its status code
			foreach (int snap in new[] { 96, 60 })
			{
				string name = Import("snap" + snap + ".cap", f => Captures.Netmon(f, Exchange(), snap));
				// The response frame's contentSize is the snap length itself, in both the cut
				// inside the headers and the cut before the status code.
				Assert.Equal((uint)snap, Rows(name, "_frames")[1]["contentSize"]);
			}
		}

		[Fact]
		public void MarksResponseFromUserDefinedHttpPort()
		{
			// Port 7777 is mapped to HTTP, so the exchange on that port decodes as HTTP.
			sconn.userPort = new[] { "7777" };
			sconn.userProtocol = new[] { "HTTP" };
			try
			{
				string name = Import("userport.pcap", f => Captures.Pcap(f, Exchange(7777)));
				Assert.Equal("GET/a", Rows(name, "_frames")[0]["description"]);
				// The response is described by its status line after "RESPONSE: ".
				Assert.Equal("RESPONSE: HTTP/1.1 404 Not Found", Rows(name, "_frames")[1]["description"]);
			}
			finally
			{
				// Both settings go back to null even if an assertion fails, since the singleton is
				// shared with every other test.
				sconn.userPort = sconn.userProtocol = null;
			}
		}
	}
}
