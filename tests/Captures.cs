using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace DrareDor.Tests
{
	/// <summary>
	/// Writes small capture files for the import tests: Ethernet/IPv4/TCP frames with a time
	/// offset in microseconds from the capture start.
	/// </summary>
	static class Captures
	{
		public static readonly DateTime Start = new DateTime(2009, 3, 14, 10, 20, 30, DateTimeKind.Utc);

		/// <summary>Ethernet, a 20-byte IPv4 header and a 20-byte TCP header with PSH+ACK set, or the flags given.</summary>
		public static byte[] Tcp(string src, int sport, string dst, int dport, uint seq, uint ack, string payload, byte flags = 0x18)
		{
			byte[] data = Encoding.ASCII.GetBytes(payload);
			var f = new List<byte>(new byte[12]) { 0x08, 0x00, 0x45, 0x00 };
			f.AddRange(Be16(40 + data.Length));
			f.AddRange(new byte[] { 0, 0, 0x40, 0, 64, 6, 0, 0 });
			f.AddRange(IPAddress.Parse(src).GetAddressBytes());
			f.AddRange(IPAddress.Parse(dst).GetAddressBytes());
			f.AddRange(Be16(sport));
			f.AddRange(Be16(dport));
			f.AddRange(Be32(seq));
			f.AddRange(Be32(ack));
			f.AddRange(new byte[] { 0x50, flags, 0xFF, 0xFF, 0, 0, 0, 0 });
			f.AddRange(data);
			return f.ToArray();
		}

		/// <summary>libpcap file, link type Ethernet; big-endian and/or nanosecond on request.</summary>
		public static void Pcap(string path, IList<(ulong us, byte[] data)> frames, bool bigEndian = false, bool ns = false)
		{
			using (var w = new BinaryWriter(File.Create(path)))
			{
				Action<uint> u32 = v => w.Write(bigEndian ? Be32(v) : BitConverter.GetBytes(v));
				Action<ushort> u16 = v => w.Write(bigEndian ? Be16(v) : BitConverter.GetBytes(v));
				u32(ns ? 0xA1B23C4D : 0xA1B2C3D4);
				u16(2); u16(4); u32(0); u32(0); u32(65535); u32(1);
				ulong epoch = (ulong)(Start - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks / 10;
				foreach (var fr in frames)
				{
					ulong t = epoch + fr.us;
					u32((uint)(t / 1000000));
					u32((uint)(t % 1000000 * (ns ? 1000UL : 1UL)));
					u32((uint)fr.data.Length); u32((uint)fr.data.Length);
					w.Write(fr.data);
				}
			}
		}

		/// <summary>Netmon 2.x file: header, records, then the frame table; snap cuts the frames captured.</summary>
		public static void Netmon(string path, IList<(ulong us, byte[] data)> frames, int snap = int.MaxValue)
		{
			using (var w = new BinaryWriter(File.Create(path)))
			{
				w.Write(Encoding.ASCII.GetBytes("GMBU"));
				w.Write((byte)0); w.Write((byte)2); w.Write((ushort)1);
				foreach (int v in new[] { Start.Year, Start.Month, (int)Start.DayOfWeek, Start.Day, Start.Hour, Start.Minute, Start.Second, Start.Millisecond })
					w.Write((ushort)v);
				w.Write(new byte[48]); // table offsets and lengths; the frame table's are set at the end
				var table = new List<uint>();
				foreach (var fr in frames)
				{
					table.Add((uint)w.BaseStream.Position);
					w.Write((uint)fr.us); w.Write((uint)(fr.us >> 32));
					int captured = Math.Min(snap, fr.data.Length);
					w.Write((uint)fr.data.Length); w.Write((uint)captured);
					w.Write(fr.data, 0, captured);
				}
				uint tableOffset = (uint)w.BaseStream.Position;
				table.ForEach(w.Write);
				w.Seek(24, SeekOrigin.Begin);
				w.Write(tableOffset); w.Write((uint)table.Count * 4);
			}
		}

		static byte[] Be16(int v) { return new[] { (byte)(v >> 8), (byte)v }; }
		static byte[] Be32(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
	}
}
