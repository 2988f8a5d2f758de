using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace DrareDor
{
	/// <summary>
	/// Contains all of the methods needed to
	/// decode frames, segments and objects.
	/// </summary>
	internal class cDecode
	{
		// Singleton
		static Singleton sconn = Singleton.GetSingleton();

		// Ports that constitute a request or response object.
		static object[] targetports = { 80, 110, 443, 1433, 1521, 3306 };

		/// <summary>
		/// Maps the hash of OrderedString(ip1, ip2) to that host pair's Conversation. addFrame
		/// fills it, and decodeSegmentsFaster and decodeObjects both walk its values, so entries
		/// from every addFrame call on this instance accumulate here.
		/// </summary>
		Hashtable _htConversations = new Hashtable();

		private static string NL = Environment.NewLine;

		/// <summary>
		/// Static, so one setting is shared by every instance. It starts false and keeps whatever
		/// value the last decodeObjects run read from cSettings, which ClearLog and decodeSegments
		/// also consult.
		/// </summary>
		private static bool LOGSTATS = false;

		/// <summary>
		/// Resolved lazily to DrareDorLog.txt in sconn.userPath by ClearLog or LogEntry, whichever
		/// runs first.
		/// </summary>
		private static string logPathFile = String.Empty;

		public cDecode() { }

		// offsets that we can reuse for the 
		// rows of the same type in the decodeFrames()
		protected FrameOffsets _frameOffsets;

		/// <summary>
		/// Filled once by decodeSegmentsFaster on its first call and never set up again, so every
		/// segments table given to this instance must have the same column order.
		/// </summary>
		protected SegmentOffsets _segmentOffsets;

		/// <summary>
		/// Counts the rows addFrame has added on this instance and is stored as each frame's id in
		/// its Conversation. decodeObjects uses those ids as row positions in the frames table, so
		/// they match only while rows reach that table through addFrame alone, in order, starting
		/// from an empty table.
		/// </summary>
		private uint _cFrames;

		/// <summary>
		/// Caches the column positions of the frames table, so addFrame and decodeObjects can index
		/// rows by int instead of by name; a null _dccFrame means the positions have not been set
		/// up yet.
		/// </summary>
		protected struct FrameOffsets
		{
			public DataColumnCollection _dccFrame;
			public int _filename;
			public int _frame;
			public int _description;
			public int _start_time;
			public int _end_time;
			public int _delay;
			public int _protocol;
			public int _security;
			public int _size;
			public int _payload;
			public int _source_ip;
			public int _destination_ip;
			public int _source_port;
			public int _destination_port;
			public int _sequence;
			public int _acknowledgement;
			public int _content;
			public int _contentOffset;
			public int _contentSize;
			/// <summary>
			/// Because the struct is a value type, callers invoke Setup on the field itself
			/// (_frameOffsets.Setup) so the stored indices persist; calling it on a copy would
			/// leave the field unset. IndexOf gives -1 for a column the table lacks, and writing a
			/// row through -1 throws.
			/// </summary>
			public void Setup(DataTable dt)
			{
				// dt is our frame table
				 _dccFrame = dt.Columns;

				_filename = _dccFrame.IndexOf("filename");
				_frame = _dccFrame.IndexOf("frame");
				_description = _dccFrame.IndexOf("description");
				_start_time = _dccFrame.IndexOf("start_time");
				_end_time = _dccFrame.IndexOf("end_time");
				_delay = _dccFrame.IndexOf("delay");
				_protocol = _dccFrame.IndexOf("protocol");
				_security = _dccFrame.IndexOf("security");
				_size = _dccFrame.IndexOf("size");
				_payload = _dccFrame.IndexOf("payload");
				_source_ip = _dccFrame.IndexOf("source_ip");
				_destination_ip = _dccFrame.IndexOf("destination_ip");
				_source_port = _dccFrame.IndexOf("source_port");
				_destination_port = _dccFrame.IndexOf("destination_port");
				_sequence = _dccFrame.IndexOf("sequence");
				_acknowledgement = _dccFrame.IndexOf("acknowledgement");
				_content = _dccFrame.IndexOf("content");
				_contentOffset = _dccFrame.IndexOf("contentOffset");
				_contentSize = _dccFrame.IndexOf("contentSize");
			}
		} // end struct FrameOffsets

		/// <summary>
		/// Same caching as FrameOffsets, for the segments table written by decodeSegmentsFaster.
		/// </summary>
		protected struct SegmentOffsets
		{
			public DataColumnCollection _dccSegment;
			public int _filename;
			public int _segment;
			public int _host1;
			public int _ip1;
			public int _host2;
			public int _ip2;
			public int _frames;
			public int _size;
			public int _start_time;
			public int _end_time;
			public int _roundtrips;

			public void Setup(DataTable dt)
			{
				// dt is our segment table
				_dccSegment  = dt.Columns;

				_filename = _dccSegment.IndexOf("filename");
				_segment = _dccSegment.IndexOf("segment");
				_host1 = _dccSegment.IndexOf("host1");
				_ip1 = _dccSegment.IndexOf("ip1");
				_host2 = _dccSegment.IndexOf("host2");
				_ip2 = _dccSegment.IndexOf("ip2");
				_frames = _dccSegment.IndexOf("frames");
				_size = _dccSegment.IndexOf("size");
				_start_time = _dccSegment.IndexOf("start_time");
				_end_time = _dccSegment.IndexOf("end_time");
				_roundtrips = _dccSegment.IndexOf("roundtrips");
			}
		} // end struct SegmentOffsets

		/// <summary>
		/// Clear the DrareDor log. This should only be done for debug purposes.
		/// </summary>
		public static void ClearLog()
		{
			// The log path is fixed here on first use, but the file is deleted only when logging
			// is on, so a log left from an earlier run stays while logging is off.
			if (String.IsNullOrEmpty(logPathFile))
				logPathFile = Path.Combine(sconn.userPath, "DrareDorLog.txt");

			if (LOGSTATS)
				File.Delete(logPathFile);
		}

		/// <summary>
		/// Add the line of text to its own line in the DrareDor log.
		/// </summary>
		/// <param name="msg">the string to log</param>
		/// <returns>just return the string instead of returning void for simpler use in decodeObjects</returns>
		public static string LogEntry(string msg)
		{
			// Appends one line whether or not LOGSTATS is set, so callers test LOGSTATS first;
			// returning msg lets a call sit inside an expression.
			if (String.IsNullOrEmpty(logPathFile))
				logPathFile = Path.Combine(sconn.userPath, "DrareDorLog.txt");

			// Opening with append set to true creates the file if it is missing, and the using
			// block closes it again after every line.
			using (StreamWriter sw = new StreamWriter(logPathFile, true))
			{
				sw.WriteLine(msg);
				sw.Close();
			}
			return msg;
		}

		/// <summary>
		/// add the information needed to read packets from file (long, usually)
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="path"></param>
		public void addPath(string filename, string path)
		{
			// The <filename>_path table must already exist in sconn.ds; each call adds another row
			// rather than replacing one.
			DataTable dt = sconn.ds.Tables[filename + "_path"];
			DataRow row2 = dt.NewRow();
			row2["path"] = path;
			dt.Rows.Add(row2);
		}

		/// <summary>
		/// get the information needed to read packets from file (columns identified in their own methods)
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public string getPath(string filename)
		{
			// Returns the path from the last row of <filename>_path, so a later addPath call
			// overrides earlier ones, and null when the table has no rows.
			string pathFilename = null;
			DataView dvPath = new DataView(sconn.ds.Tables[filename + "_path"]);

			foreach (DataRowView row in dvPath)
			{
				pathFilename = row["path"].ToString();
			}
			return pathFilename;
		}

		/// <summary>
		/// each row in the parameter table corresponds to a packet trace,
		/// add a row to our augmented _frames table by extracting the relevant data
		/// from the raw _parameter table.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="frame"></param>
		/// <param name="timestamp"></param>
		/// <param name="delta"></param>
		/// <param name="content"></param>
		/// <param name="dataOffset"></param>
		/// <param name="dataSize"></param>
		public void addFrame(string file, uint frame, DateTime timestamp, ulong delta, byte[] content,
			ulong dataOffset, uint dataSize)
		{
			// Every value below is read from fixed positions in the hex string, two characters per
			// byte, so each position is twice the byte offset. vistawireless and TCP_offset shift
			// those positions for the frame layouts detected by decodeVistaWireless and
			// decodeOffset.
			string sHex;
			string sDescription = "";
			int vistawireless = 0;  // note: value is calculated in this method with decodeVistaWireless()
			int TCP_offset = 0; // note: value is calculated in this method with decodeOffset()
			int size = 0;  // note: value is calculated in this method with decodeSize()
			int payload = 0;  // note: value is calculated in this method with decodePayload()
			int sport = 0;  // note: value is calculated in this method with decodeSourcePort()
			int dport = 0;
			string sProtocol;
			string sIP1, sIP2;

			// Convert raw bytes array to hex string
			sHex = ToHexString(content);
			// ToHexString gives null only when content is null; in that case no row is added and
			// _cFrames does not advance.
			if (sHex == null)
				return;

			// Decode the information.
			vistawireless = decodeVistaWireless(sHex);
			// A negative offset means "0800" was not found at the expected place, or the text was
			// too short to check. Such frames are dropped here, before any table or conversation
			// is touched.
			TCP_offset = decodeOffset(sHex, vistawireless);
			if (TCP_offset < 0)
				return;
			size = decodeSize(sHex, vistawireless);
			// decodePayload needs size and TCP_offset, so it must follow decodeSize and
			// decodeOffset. A payload of 0 later makes decodeTCPProtocol return plain "TCP" and
			// makes decodeObjects skip the frame.
			payload = decodePayload(size, TCP_offset, vistawireless, sHex);
			sport = decodeSourcePort(sHex, TCP_offset, vistawireless);
			dport = decodeDestinationPort(sHex, TCP_offset, vistawireless);
			// The protocol string chosen here selects the description decoder below; protocols
			// with no case, such as UDP or SSH, keep an empty description.
			sProtocol = decodeProtocol(sport, dport, payload, TCP_offset, vistawireless, sHex);

			switch (sProtocol)
			{
				case "HTTPS":
					sDescription = "Object Encrypted";
					break;
				case "FTP":
					sDescription = decodeDescription_FTP(sHex, TCP_offset, vistawireless);
					break;
				case "HTTP":
					sDescription = decodeDescription_HTTP(sport, dport, sHex, TCP_offset, vistawireless);
					break;
				case "SMB":
					sDescription = decodeDescription_SMB(sHex, TCP_offset, vistawireless);
					break;
				case "MSSQL":
					sDescription = decodeDescription_MSSQL(sHex, TCP_offset, vistawireless);
					break;
				case "MYSQL":
					sDescription = decodeDescription_MYSQL(sHex, TCP_offset, vistawireless);
					break;
				case "POP3":
					sDescription = decodeDescription_POP3(sHex, TCP_offset, vistawireless);
					break;
				case "ORACLE":
					sDescription = decodeDescription_ORACLE(sHex, TCP_offset, vistawireless);
					break;
				// ICMP descriptions embed both addresses, so they are decoded here ahead of the
				// row; the same values are decoded again when the row is filled.
				case "ICMP":
					sIP1 = decodeSourceIP(sHex, vistawireless);
					sIP2 = decodeDestinationIP(sHex, vistawireless);
					sDescription = decodeProtocol_ICMP(sHex, TCP_offset, vistawireless, sIP1, sIP2);
					break;
				case "TCP":
					sDescription = decodeDescription_TCP(sHex, TCP_offset, vistawireless);
					break;
			}

			// the _frames table is an augmented version of the raw _parameter table:
			DataTable dtFrames = sconn.ds.Tables[file + "_frames"];
			// The first time through, setting up the offsets saves a little time.
			if (null == _frameOffsets._dccFrame) _frameOffsets.Setup(dtFrames);

			// build row with parts from original raw packet with additional calculations
			DataRow rowf = dtFrames.NewRow();

			// Rows are filled by cached column position. The first addFrame call on this instance
			// fixed those positions, so every frames table given to it must share one column
			// layout.
			rowf[_frameOffsets._filename] = file;
			rowf[_frameOffsets._frame] = frame;
			rowf[_frameOffsets._description] = sDescription;
			rowf[_frameOffsets._start_time] = timestamp;
			// A single frame has no duration, so start_time and end_time both get the capture
			// timestamp.
			rowf[_frameOffsets._end_time] = timestamp;
			rowf[_frameOffsets._delay] = delta;
			rowf[_frameOffsets._protocol] = sProtocol;
			// The security column holds the combined position shift. decodeObjects reads it back
			// as the offset its error decoders add when they parse the reread frame bytes.
			rowf[_frameOffsets._security] = TCP_offset + vistawireless;
			rowf[_frameOffsets._size] = size;
			rowf[_frameOffsets._payload] = payload;
			// The addresses are also assigned to sIP1 and sIP2, because the conversation key below
			// is built from them.
			rowf[_frameOffsets._source_ip] = sIP1 = decodeSourceIP(sHex, vistawireless);
			rowf[_frameOffsets._destination_ip] = sIP2 = decodeDestinationIP(sHex, vistawireless);
			rowf[_frameOffsets._source_port] = sport;
			rowf[_frameOffsets._destination_port] = dport;
			rowf[_frameOffsets._sequence] = decodeSequence(sHex, TCP_offset, vistawireless);
			rowf[_frameOffsets._acknowledgement] =
				decodeAcknowledgement(sHex, TCP_offset, vistawireless);

			// I don't want to pass the raw data around.
			// instead, pass the information on how to read from file:
			rowf[_frameOffsets._contentOffset] = dataOffset;
			rowf[_frameOffsets._contentSize] = dataSize;

			// The row is added before the conversation is updated, so the id _cFrames gives it
			// below equals its position in a table that started empty.
			dtFrames.Rows.Add(rowf);

			// conversations of the same IPs considered equivalent
			int hashcodeConv = OrderedString(sIP1, sIP2).GetHashCode();

			// for each unique segment, _htConversations keeps track of ...
			Conversation conv = _htConversations[hashcodeConv] as Conversation;
			// The key is only an int hash, so both directions of a host pair land in the same
			// Conversation. The first frame of a pair creates it, with the addresses in that
			// frame's source/destination order.
			if (null == conv)
			{
				_htConversations.Add(hashcodeConv, conv = new Conversation(sIP1, sIP2));
			}
			// Start and end are both the frame's timestamp, so the conversation spans its earliest
			// to latest frame.
			conv.Add((uint)size, timestamp, timestamp, _cFrames);

			_cFrames++; // next frame of this trace

		} // end of addFrame()

		/// <summary>
		/// Running totals for one host pair, built by addFrame: the ids of its frames in arrival
		/// order, their summed size, and the earliest and latest timestamps. The MaxValue/MinValue
		/// starting dates make the first Add set both bounds.
		/// </summary>
		protected class Conversation
		{
			public List<uint> _framesList;
			public string _ip1;
			public string _ip2;
			public uint _totalSize;
			public DateTime _dtStart = DateTime.MaxValue;
			public DateTime _dtEnd = DateTime.MinValue;

			public Conversation(string ip1, string ip2)
			{
				_ip1 = ip1; _ip2 = ip2;
				_framesList = new List<uint>();
			}

			public void Add(uint size, DateTime dtStart, DateTime dtEnd, uint frameId)
			{
				_framesList.Add(frameId);
				if (_dtStart > dtStart) _dtStart = dtStart;
				if (_dtEnd < dtEnd) _dtEnd = dtEnd;

				// _totalSize is a uint sum of frame sizes in bytes; decodeSegmentsFaster converts
				// it to kilobytes.
				_totalSize += size;
			}
		}

		/// <summary>
		/// Uses the information in each _frame row to derive information 
		/// to place in the (new) _segments table
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public bool decodeSegmentsFaster(string filename)
		{
			// A segment is between hosta<->hostb and hosta can equal host b.
			// check sorted version (hosta<->hostb) is in the table, if
			// so we're done, otherwise add. This means only one row for segment.
			DataTable dtSegments = sconn.ds.Tables[filename + "_segments"];

			// Writes one <filename>_segments row per Conversation collected by addFrame, so no
			// table query is needed. The columns are located once through _segmentOffsets.
			if (null == _segmentOffsets._dccSegment)
				_segmentOffsets.Setup(dtSegments);

			DataRow row;

			// Hashtable enumeration order is not defined, so segment rows appear in no fixed
			// order.
			foreach (Conversation conv in _htConversations.Values)
			{
				// sort by frame
				conv._framesList.Sort();

				// add a row to the _segments table:
				row = dtSegments.NewRow();

				row[_segmentOffsets._filename] = filename;
				// The host and IP columns both receive the address. The segment name uses the
				// address order of the conversation's first frame.
				row[_segmentOffsets._segment] = conv._ip1 + " - " + conv._ip2;
				row[_segmentOffsets._host1] = conv._ip1;
				row[_segmentOffsets._ip1] = conv._ip1;
				row[_segmentOffsets._host2] = conv._ip2;
				row[_segmentOffsets._ip2] = conv._ip2;
				row[_segmentOffsets._frames] = conv._framesList.Count;
				// Example: a total of 3072 bytes is written as 3.0, since the sum is converted to
				// double before dividing by 1024.
				row[_segmentOffsets._size] = Convert.ToDouble(conv._totalSize) / 1024;
				row[_segmentOffsets._start_time] = conv._dtStart;
				row[_segmentOffsets._end_time] = conv._dtEnd;
				// roundtrips starts at 0; decodeObjects later fills it from the objects table.
				row[_segmentOffsets._roundtrips] = 0;

				dtSegments.Rows.Add(row);
			}

			return false;
		}

		/// <summary>
		/// the "slow" way to decode, a later version corrects this.
		/// 
		/// Extract the "segments" from the frames 
		/// a segment is:
		/// all the packets on the wire between an origin and destination,
		/// regardless of protocol, time, session or port number.
		/// each segment contains objects:
		/// an object is:
		/// a request for something (the beginning), 
		/// all the appropriate response(s), and
		/// the eventual "next request" which ends the object.
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public bool decodeSegments(string filename)
		{
			// Builds <filename>_segmentsB by querying the frames table. It finds each distinct
			// source/destination pair and its first frame, then writes one row per host pair, with
			// counts, size and time span computed by DataTable.Compute over both directions. Any
			// exception makes it return false and leaves already added rows in place.
			try
			{
				// get list of unique segments (end point combinations)
				string[] oColumns = new string[2];
				oColumns[0] = "source_ip";
				oColumns[1] = "destination_ip";

				// add segments to segment table
				DataTable tblSegment = SelectDistinct(oColumns,
					  sconn.ds.Tables[filename + "_frames"]);

				using (tblSegment)
				{
					// The reader walks the distinct pairs in the order SelectDistinct kept them,
					// which is their order of first appearance in the frames table.
					DataTableReader dr = tblSegment.CreateDataReader();
					if (dr.HasRows)
					{
						// The three arrays run in parallel: index i holds one direction of a pair
						// and, after the next loop, the frame number of its first frame.
						string[] source_ip = new string[tblSegment.Rows.Count];
						string[] destination_ip = new string[tblSegment.Rows.Count];
						int[] frame = new int[tblSegment.Rows.Count];
						int index = 0;
						while (dr.Read())
						{
							source_ip.SetValue(dr.GetString(0), index);
							destination_ip.SetValue(dr.GetString(1), index);
							index++;
						}

						// get the id of the first packet of this segment:
						for (int x = 0; x <= source_ip.GetUpperBound(0); x++)
							frame.SetValue(Convert.ToInt32(
									sconn.ds.Tables[filename + "_frames"].Compute(
									  "MIN(frame)", "source_ip = '" + source_ip[x] +
									  "' and destination_ip = '" + destination_ip[x] + "'")), x);

						// check the _segmentsB table to see if the segment (segment 'orientation') already exists:
						for (int a = 0; a <= source_ip.GetUpperBound(0); a++)
						{
							if (LOGSTATS)
								LogEntry("decodeSegment at IP " + a + " of " + source_ip.Length);

							// For each direction A->B the scan looks for its reverse B->A among
							// all pairs. Example: A->B first appears at frame 3 and B->A at frame
							// 5. The A->B pass adds a row because 3 < 5, and the B->A pass finds
							// the match but adds nothing, so the pair gets one row, named after
							// the direction seen first.
							bool found = false;

							for (int z = 0; z <= destination_ip.GetUpperBound(0); z++)
							{
								if (source_ip[a] == destination_ip[z] &&
									destination_ip[a] == source_ip[z])
								{
									found = true;

									if (LOGSTATS)
										LogEntry("match " + source_ip[a] + "-" + destination_ip[z]);

									// new segment only if matched segment's first packet occurs earlier
									if (frame[a] < frame[z])
									{
										// The row's counts cover both directions: every condition
										// admits either address as source and either as
										// destination.
										DataRow rowsegment = sconn.ds.Tables[filename +
											  "_segmentsB"].NewRow();
										rowsegment["filename"] = filename;
										rowsegment["segment"] = source_ip[a] + " - " + destination_ip[a];
										rowsegment["host1"] = source_ip[a];
										rowsegment["ip1"] = source_ip[a];
										rowsegment["host2"] = destination_ip[a];
										rowsegment["ip2"] = destination_ip[a];
										rowsegment["frames"] = Convert.ToInt32(
											sconn.ds.Tables[filename + "_frames"].Compute(
											"COUNT(frame)", "(source_ip = '" + source_ip[a] +
											"' or source_ip = '" + destination_ip[a] +
											"') and (destination_ip = '" + source_ip[a]
											+ "' or destination_ip = '" + destination_ip[a] + "')"));
										// Size is summed in bytes and stored divided by 1024.
										double size = Convert.ToDouble(
											sconn.ds.Tables[filename + "_frames"].Compute(
											"SUM(size)", "(source_ip = '" + source_ip[a] +
											"' or source_ip = '" + destination_ip[a] +
											"') and (destination_ip = '" + source_ip[a]
											+ "' or destination_ip = '" + destination_ip[a] + "')"));
										rowsegment["size"] = size / 1024;
										rowsegment["start_time"] =
											Convert.ToDateTime(sconn.ds.Tables[filename + "_frames"].
											Compute("MIN(start_time)", "(source_ip = '" +
											source_ip[a] + "' or source_ip = '" + destination_ip[a] +
											"') and (destination_ip = '" + source_ip[a]
											+ "' or destination_ip = '" + destination_ip[a] + "')"));
										// end_time is the latest start_time, because a frame row's
										// start and end are equal.
										rowsegment["end_time"] =
											Convert.ToDateTime(sconn.ds.Tables[filename + "_frames"]
											.Compute("MAX(start_time)", "(source_ip = '" +
											source_ip[a] + "' or source_ip = '" + destination_ip[a] +
											"') and (destination_ip = '" + source_ip[a]
											+ "' or destination_ip = '" + destination_ip[a] + "')"));
										rowsegment["roundtrips"] = 0;
										sconn.ds.Tables[filename + "_segmentsB"].Rows.Add(rowsegment);
									}
								}
							}

							// A direction with no reverse pair, that is traffic seen one way only,
							// still gets its own row with the same computed columns.
							if (!found) // didn't find the other segment orientation, add the data ...
							{
								DataRow rowsegment = sconn.ds.Tables[filename +
											  "_segmentsB"].NewRow();
								rowsegment["filename"] = filename;
								rowsegment["segment"] = source_ip[a] + " - " + destination_ip[a];
								rowsegment["host1"] = source_ip[a];
								rowsegment["ip1"] = source_ip[a];
								rowsegment["host2"] = destination_ip[a];
								rowsegment["ip2"] = destination_ip[a];
								rowsegment["frames"] = Convert.ToInt32(
										sconn.ds.Tables[filename + "_frames"].Compute(
										"COUNT(frame)", "(source_ip = '" + source_ip[a] +
										"' or source_ip = '" + destination_ip[a] +
										"') and (destination_ip = '" + source_ip[a]
										+ "' or destination_ip = '" + destination_ip[a] + "')"));
								double size = Convert.ToDouble(
										sconn.ds.Tables[filename + "_frames"].Compute(
										"SUM(size)", "(source_ip = '" + source_ip[a] +
										"' or source_ip = '" + destination_ip[a] +
										"') and (destination_ip = '" + source_ip[a]
										+ "' or destination_ip = '" + destination_ip[a] + "')"));
								rowsegment["size"] = size / 1024;
								rowsegment["start_time"] =
										Convert.ToDateTime(sconn.ds.Tables[filename + "_frames"].
										Compute("MIN(start_time)", "(source_ip = '" +
										source_ip[a] + "' or source_ip = '" + destination_ip[a] +
										"') and (destination_ip = '" + source_ip[a]
										+ "' or destination_ip = '" + destination_ip[a] + "')"));
								rowsegment["end_time"] =
										Convert.ToDateTime(sconn.ds.Tables[filename + "_frames"].
										Compute("MAX(start_time)", "(source_ip = '" +
										source_ip[a] + "' or source_ip = '" + destination_ip[a] +
										"') and (destination_ip = '" + source_ip[a]
										+ "' or destination_ip = '" + destination_ip[a] + "')"));
								rowsegment["roundtrips"] = 0;
								sconn.ds.Tables[filename + "_segmentsB"].Rows.Add(rowsegment);
							}
						}
					}
				}

				return true;
			}
			catch
			{
				// Any exception is reported as false to the caller instead of propagating.
				return false;
			}
		} // end decodeSegments()

		#region utilities

		/// <summary>
		/// Performs a "SELECT DISTINCT" on the given table and returns just the selected columns
		/// </summary>
		/// <param name="pColumnNames"> List of column names are to be a part of return table</param>
		/// <param name="pOriginalTable">The original datatable to work on</param>
		/// <returns></returns>
		private DataTable SelectDistinct(string[] pColumnNames, DataTable pOriginalTable)
		{
			// Create temp table to hold results
			DataTable lNewTable = new DataTable();

			// Get column names and datatypes
			int lnColumnCount = pColumnNames.Length;
			// The result keeps only the named columns, with the source table's types, and one row
			// per distinct combination of their values in order of first appearance. A name
			// missing from the source table throws when its type is read.
			for (int lnCounter = 0; lnCounter < lnColumnCount; lnCounter++)
			{
				lNewTable.Columns.Add(pColumnNames[lnCounter],
					  pOriginalTable.Columns[pColumnNames[lnCounter]].DataType);
			}

			// Create Hashtable and add the first row in.
			Hashtable lHashTable = new Hashtable();
			StringBuilder lStringBuilder = new StringBuilder();

			foreach (DataRow dr in pOriginalTable.Rows)
			{
				// A candidate row is filled for every source row but only added when its key is
				// new; discarded rows are never attached to the table.
				DataRow ldrNewDR = lNewTable.NewRow();
				for (int rangeCounter = 0; rangeCounter < lnColumnCount; rangeCounter++)
				{
					// The key is the column values, each ended by a tab so that different values
					// cannot run together, and the row is added only on the first occurrence of it.
					lStringBuilder.Append(dr[pColumnNames[rangeCounter]].ToString()).Append('\t');
					ldrNewDR[pColumnNames[rangeCounter]] =
						  dr[pColumnNames[rangeCounter]];
				}

				if (!lHashTable.ContainsKey(lStringBuilder.ToString()))
				{
					lHashTable.Add(lStringBuilder.ToString(), null);

					// Add the new row in only if it doesn't already exist.
					lNewTable.Rows.Add(ldrNewDR);
				}
				// The builder is reused for the next row's key, so it is emptied here.
				lStringBuilder.Length = 0;
			}

			return lNewTable;
		}

		/// <summary>
		/// this means that the conversation from host A to host B is the same logical conversation as
		/// the one from host B to host A, so we only need one hash value.
		/// </summary>
		/// <param name="s1">ip1</param>
		/// <param name="s2">ip2</param>
		/// <returns></returns>
		private string OrderedString(string s1, string s2)
		{
			// Orders the pair by string hash code so both directions give the same text. Example:
			// if s1 hashes to 7 and s2 to 3, both (s1, s2) and (s2, s1) return s2 + "," + s1.
			// Equal hash codes keep the argument order.
			return s1.GetHashCode() > s2.GetHashCode() ? s2 + "," + s1 : s1 + "," + s2;
		}

		/// <summary>
		/// Adds data to a hashtable that is keyed with another dictionary.
		/// 
		/// it is used to associate "pieces" of a larger object.
		/// </summary>
		/// <param name="ht">the dictionary that maintains the top level list</param>
		/// <param name="hashKey">key into the dictionary of lists</param>
		/// <param name="listKey">key into the sorted list</param>
		/// <param name="listValue">the packet contents</param>
		/// <returns>true iff a new dictionary of lists was created</returns>
		private bool AddHashSortedListPair(Hashtable ht, Object hashKey, Object listKey, Object listValue)
		{
			// Used by decodeObjects to index frames by a TCP number: ht maps a sequence or
			// acknowledgement value to a SortedList keyed by frame number. SortedList.Add throws
			// on a key already present, so the same frame number twice under one value ends
			// decodeObjects through its catch.
			bool newHashKeyValue = false;

			SortedList lst = ht[hashKey] as SortedList;
			if (null == lst)
			{
				ht.Add(hashKey, lst = new SortedList());
				newHashKeyValue = true;
			}
			lst.Add(listKey, listValue);
			return newHashKeyValue;
		}

		/// <summary>
		/// Groups values under key in lParent, creating the ArrayList on first use and skipping a
		/// value already in it.
		/// </summary>
		private void ListListAdd(SortedList lParent, Object key, Object value)
		{
			ArrayList lChild = lParent[key] as ArrayList;
			if (null == lChild)
			{
				lParent.Add(key, lChild = new ArrayList());
				lChild.Add(value);
			}
			else
				if (!lChild.Contains(value))
					lChild.Add(value);
		}

		/// <summary>
		/// rmove
		/// </summary>
		/// <param name="htAcknwldg"></param>
		/// <param name="htSequence"></param>
		/// <param name="rgArrayLists"></param>
		private void RemoveHashSortedLists(Hashtable htAcknwldg, Hashtable htSequence, Object[] rgArrayLists)
		{
			// Removes frames already assigned to an object from both indexes, so later
			// acknowledgement values cannot claim them. Row indices are first grouped under each
			// frame's own acknowledgement and sequence number, so each SortedList is searched once
			// per value rather than once per frame.
			SortedList listAcknwldg = new SortedList();
			SortedList listSequence = new SortedList();
			foreach (ArrayList list in rgArrayLists)
			{
				foreach (FrameRowStats pf in list)
				{
					ListListAdd(listAcknwldg, pf._frameAcknowledgement, pf._frameTableRowIndex);
					ListListAdd(listSequence, pf._frameSequence, pf._frameTableRowIndex);
				}
			}

			foreach (uint listKey in listAcknwldg.Keys)
			{
				RemoveHashSortedList(htAcknwldg, listKey, listAcknwldg[listKey] as ArrayList);
			}

			foreach (uint listKey in listSequence.Keys)
			{
				RemoveHashSortedList(htSequence, listKey, listSequence[listKey] as ArrayList);
			}
		}

		private void RemoveHashSortedList(Hashtable ht, Object hashKey, ArrayList frameTableRowIndices)
		{
			// Emptied lists stay in the hashtable; decodeObjects treats a count of zero like a
			// missing list.
			SortedList lst = ht[hashKey] as SortedList;

			if ((null == lst) || (0 == lst.Count))
				return;

			FrameRowStats pf;
			// Walking from the end lets RemoveAt shift only entries already visited.
			for (int i = lst.Count - 1; 0 <= i; i--)
			{
				pf = (FrameRowStats)lst.GetByIndex(i);
				if (frameTableRowIndices.Contains(pf._frameTableRowIndex))
					lst.RemoveAt(i);
			}
		}

		/// <summary>
		/// Returns the frame-table row index of each FrameRowStats, in the collection's order.
		/// </summary>
		private int[] ToFrameIndexArray(ICollection rg)
		{
			int[] RV = new int[rg.Count];
			int i = 0;
			foreach (FrameRowStats fq in rg)
				RV[i++] = fq._frameTableRowIndex;

			return RV;
		}

		/// <summary>
		/// Comma-joined list of the integers; an empty array gives an empty string.
		/// </summary>
		private string ToString(int[] rg)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0, end = rg.Length; i < end; i++)
				sb.Append(rg[i]).Append(',');

			return sb.ToString().Trim(',');
		}

		/// <summary>
		/// Same as above, but reads column iColumn of each listed row, turning row indices into
		/// frame numbers for the log.
		/// </summary>
		private string ToString(System.Data.DataTable dt, int iColumn, int[] rg)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0, end = rg.Length; i < end; i++)
				sb.Append(dt.Rows[rg[i]][iColumn]).Append(',');

			return sb.ToString().Trim(',');
		}

		/// <summary>
		/// Formats one tab-indented log line per frame from the given columns and String.Format
		/// patterns; rgDisplayFormats needs an entry for every column index.
		/// </summary>
		private string FramesList(DataTable dt, int[] rgDisplayCols, string[] rgDisplayFormats, SortedList frameRowStatsList)
		{
			StringBuilder sb = new StringBuilder();

			foreach (FrameRowStats fq in frameRowStatsList.Values)
			{
				for (int i = 0; i < rgDisplayCols.Length; i++)
					sb.Append('\t').Append(String.Format(rgDisplayFormats[i], dt.Rows[fq._frameTableRowIndex][rgDisplayCols[i]]));

				sb.Append("\n\t");
			}

			return sb.ToString().Trim(',');
		}

		/// <summary>
		/// Suffix for log counts: empty for exactly 1, "s" otherwise, including 0.
		/// </summary>
		string plural(int i)
		{
			return (1 == i) ? String.Empty : "s";
		}
		#endregion

		#region decode objects
		/// <summary>
		/// From the frame string "Response Frames" 
		/// seek and extract responses to the request within 
		/// the string and combine appropriate responses 
		/// to calculate a real response time. Store the data in 
		/// the _objects table.
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public bool decodeObjects(string filename)
		{
			// Builds <filename>_objects from the conversations gathered by addFrame. Within each
			// conversation, payload frames are indexed by sequence and by acknowledgement number.
			// Each acknowledgement value sent by the side chosen as requester defines a request;
			// the frames whose sequence equals that value, plus frames sharing their
			// acknowledgement, form its response. Consumed frames leave both indexes before the
			// next value. Finally it writes one row per object in frame order and fills summary
			// columns of <filename>_segments, so decodeSegmentsFaster must have run first.
			LOGSTATS = System.Convert.ToBoolean(new cSettings().loadSetting("log", "misc"));

			// ClearLog must follow the setting load, because it deletes the old log only when
			// LOGSTATS is true.
			ClearLog();
			if (LOGSTATS)
				LogEntry("DrareDor version " + Assembly.GetExecutingAssembly().GetName().Version);

			bool RV = false;

			DateTime dtStart = DateTime.Now;

			StringBuilder sbLog = new StringBuilder();
			if (LOGSTATS)
				sbLog.Append(NL).Append("starting decodeObjects(" + filename + ") " + dtStart.ToLongTimeString());

			try
			{
				// The frames table's column positions are looked up by name here, separately from
				// _frameOffsets.
				DataTable dtFrame = sconn.ds.Tables[filename + "_frames"];
				DataColumnCollection dccFrame = dtFrame.Columns;

				int columnPayload = dccFrame.IndexOf("payload");
				int columnSourceIP = dccFrame.IndexOf("source_ip");
				int columnDestinationIP = dccFrame.IndexOf("destination_ip");
				int columnFrame = dccFrame.IndexOf("frame");
				int columnAcknowledgement = dccFrame.IndexOf("acknowledgement");
				int columnSize = dccFrame.IndexOf("size");
				int columnStartTime = dccFrame.IndexOf("start_time");
				int columnSequence = dccFrame.IndexOf("sequence");
				int columnSourcePort = dccFrame.IndexOf("source_port");
				int columnDestinationPort = dccFrame.IndexOf("destination_port");

				if (LOGSTATS)
					LogEntry("decodeObjects() found " + _htConversations.Count + " conversation set" +
							plural(_htConversations.Count) + " in file " + filename);

				int conversationSetCount = 0;
				int conversationObjectCount = 0;
				// htObjectList is keyed by the frame number of each object's lowest-sequence
				// request frame, so objects are written in frame order; SortedList.Add throws on a
				// repeated key.
				SortedList htObjectList = new SortedList();

				// Reused for every object and cleared before each one. It collects the accepted
				// response frames, which ToArray later orders by sequence, then acknowledgement.
				DoubleSortList lResponseFrames = new DoubleSortList();

				string[] displayFormats = new string[] { "{0:d5}", "{0:d11}", "{0:d11}" };
				// These lists are also reused for each object. The first holds request frames and
				// the next two hold response frames whose sequence equals the request
				// acknowledgement and frames sharing a response's acknowledgement. The last holds
				// every response-side sequence number met in the object.
				ArrayList lstSeqMatchingReqAck = new ArrayList();
				ArrayList lstRemovableRespFramesSeqMatchingReqAck = new ArrayList();
				ArrayList lstRemovableRespFramesAckMatchingFirstResp = new ArrayList();
				ArrayList lstAckSeqInfo = new ArrayList();

				foreach (Conversation conv in _htConversations.Values)
				{
					// this establishes a symmetric comparison between sequence and acknowledgement
					// numbers for each frame in the conversation. 

					Hashtable htSequenceFrames = new Hashtable(conv._framesList.Count);
					Hashtable htAcknwldgFrames = new Hashtable(conv._framesList.Count);

					SortedList slReqFrames = null;
					string ip1 = String.Empty;
					string ip2 = String.Empty;
					int serverrequest = 0;
					int clientport = 0;
					int serverport = 0;

					// The ids come from addFrame's _cFrames and are used directly as row positions
					// in the frames table.
					foreach (uint indUintConvFrameIndex in conv._framesList)
					{
						int indConvFrameIndex = (int)indUintConvFrameIndex;

						DataRow rowFrame = dtFrame.Rows[indConvFrameIndex];
						// Frames whose payload is 0, or -1 from a failed decodePayload, never
						// enter the indexes and so belong to no object.
						if (0 < (int)rowFrame[columnPayload])
						{
							string ip = (string)rowFrame[columnSourceIP];

							// arguably we should do this below in decodeFrames()
							FrameRowStats fq = new FrameRowStats(
								indConvFrameIndex,
								(uint)rowFrame[columnSequence],
								(uint)rowFrame[columnAcknowledgement],
								(int)rowFrame[columnSize],
								ip.GetHashCode(),
								(DateTime)rowFrame[columnStartTime]);

							// ip1 is the source of the first payload frame; the direction tests
							// below are relative to it.
							if (ip1 == String.Empty)
							{
								ip1 = ip;
								ip2 = (string)rowFrame[columnDestinationIP];
							}

							// serverrequest ends as frames from ip1 minus frames from the other
							// host. clientport counts frames where ip1's port is in targetports,
							// and serverport counts frames where the other host's port is.
							if (ip1 == ip) // have this ip be ip1 because it's the source_ip
							{
								// for each conversation segment, count how many frames are...
								serverrequest += 1; // going from ip1 to ip2 (not initialized until all frames are seen)
								// Array.IndexOf compares boxed values with Equals, so a port
								// matches a targetports entry only if the row holds it as Int32.
								if (Array.IndexOf(targetports, rowFrame[columnSourcePort]) > -1)
									clientport++; // going from ip1 to ip2, in the well known list of ports
								if (Array.IndexOf(targetports, rowFrame[columnDestinationPort]) > -1)
									serverport++; // going from ip2 to ip1, in the well known list of ports
							}
							else // have this ip be ip2 because it's the destination_ip
							{
								serverrequest -= 1;
								if (Array.IndexOf(targetports, rowFrame[columnDestinationPort]) > -1)
									clientport++;
								if (Array.IndexOf(targetports, rowFrame[columnSourcePort]) > -1)
									serverport++;
							}

							// The frame column value, not the row position, keys each SortedList,
							// so the lists iterate in frame-number order.
							int iFrameIndex = (int)rowFrame[columnFrame];

							AddHashSortedListPair(htSequenceFrames, fq._frameSequence, iFrameIndex, fq); // for each unique frame (in this conversation) its sequence ...
							AddHashSortedListPair(htAcknwldgFrames, fq._frameAcknowledgement, iFrameIndex, fq); // and acknowledgement
						}

					}

					int[] rgColumns2Display = new int[] { columnFrame, columnSequence, columnAcknowledgement };

					if (LOGSTATS)
						sbLog.Append(NL).Append("decodeObjects() conversation ").Append(++conversationSetCount).
							Append(" has ").Append(htAcknwldgFrames.Count).Append(" unique ACK").Append(plural(htAcknwldgFrames.Count)).
							Append(" and ").Append(htSequenceFrames.Count).Append(" unique SEQ").Append(plural(htSequenceFrames.Count)).Append('\n');

					int objectCount = 0;

					// Example: ip1 sent 6 payload frames and received 4, so serverrequest is 2. If
					// ip1's port is in targetports on 10 frames and the other side's on none, ip1
					// is reassigned to the other host. Only ip1 changes; ip2 keeps its old value
					// and is used only by the log line.
					if ((0 < serverrequest) && (clientport > serverport)) // this dir is opposite real data flow, switch.
					{
						if (LOGSTATS)
							sbLog.Append(String.Format("    {0} more requests than responses, changing to ipSrc={1}, ipDest={2}\n",
										serverrequest, ip2, ip1));
						ip1 = ip2;
					}

					// Compared with each frame's _hashIP1, the hash of its source address, to
					// decide which acknowledgement values were sent from the ip1 side.
					int ip1_hashcode = ip1.GetHashCode();

					// if there are more sequence numbers we ignore the
					// unmatched sequence numbers (except for the special case where
					// there are more sequence numbers with the same number.)
					SortedList orderByResponseFrames = new SortedList(htAcknwldgFrames.Keys.Count);
					// Orders the acknowledgement values by the lowest frame number carrying them,
					// counting only values seen on at least one frame from ip1. Each frame sits in
					// exactly one acknowledgement list, so while frame numbers are unique these
					// first numbers never repeat and the Add cannot collide.
					foreach (uint indLstKey_ACK in htAcknwldgFrames.Keys)
					{
						SortedList lst = htAcknwldgFrames[indLstKey_ACK] as SortedList;
						SortedList lstChild;
						if (null != lst)
						{
							lstChild = lst;
							if (0 < lstChild.Count)
							{
								foreach (FrameRowStats fq in lstChild.Values)
								{
									if (ip1_hashcode == fq._hashIP1)
									{
										orderByResponseFrames.Add(lstChild.GetKey(0), indLstKey_ACK);
										break;
									}
								}
							}
						}
					}

					// Values are visited in that frame order, so earlier requests claim shared
					// frames before later ones.
					foreach (uint indLstKey_ACK in orderByResponseFrames.Values)
					{
						// slRespFrames holds the frames carrying this acknowledgement value and is
						// treated as the request. slReqFrames holds the frames whose sequence
						// number equals that value and is treated as the response, since a TCP
						// reply's sequence continues from the value the other side acknowledged.
						SortedList slRespFrames = htAcknwldgFrames[indLstKey_ACK] as SortedList; ;

						if ((null != slRespFrames) && (1 <= slRespFrames.Count))
						{
							slReqFrames = htSequenceFrames[indLstKey_ACK] as SortedList;
							if (null != slReqFrames)
							{
								if (LOGSTATS)
									sbLog.Append(NL).Append("decodeObjects() conversation ").
										Append(conversationSetCount).Append(", object ").
										Append(++objectCount).Append(" has ").
										Append(slRespFrames.Count).Append(" request frame").Append(plural(slRespFrames.Count))
										.Append("\n\t").Append(FramesList(dtFrame, rgColumns2Display, displayFormats, slRespFrames)).Append("and ").
										Append(slReqFrames.Count).Append(" response frame").Append(plural(slReqFrames.Count))
										.Append(" where SEQ matches ACK\n\t").
										Append(FramesList(dtFrame, rgColumns2Display, displayFormats, slReqFrames));

								int responseCount = 0;

								ObjectStats objectStats = new ObjectStats();
								// Start and end begin at the extreme dates so the first accepted
								// frame sets both.
								objectStats._dtStart = DateTime.MaxValue;
								objectStats._dtEnd = DateTime.MinValue;

								// lowSequenceFrame becomes the frame number of the request frame
								// with the lowest sequence. It keys the object in htObjectList and
								// is passed to AddFrameToObjectList, so a repeat of that frame is
								// not logged as a duplicate.
								int lowSequenceFrame = -1;
								uint lowSequence = uint.MaxValue;

								// get the latest request "key" we have after requests 2+ are removed.
								// get the size
								uint requestAcknowledgement = uint.MaxValue;
								lstSeqMatchingReqAck.Clear();

								// Determine the request frames and when they started.
								foreach (int indSLReqAckFrames in slRespFrames.Keys)
								{
									FrameRowStats fq = (FrameRowStats)slRespFrames[indSLReqAckFrames];

									if (lowSequence > fq._frameSequence)
									{
										lowSequenceFrame = indSLReqAckFrames;
										lowSequence = fq._frameSequence;
									}

									// A start time of MinValue is skipped, so it cannot become the
									// object's start.
									if ((objectStats._dtStart > fq._frameStart_time) && (DateTime.MinValue < fq._frameStart_time))
										objectStats._dtStart = fq._frameStart_time;

									// The object size starts as the sum of the request frame
									// sizes; AddFrameToObjectList adds each response frame it
									// accepts.
									objectStats._size += Convert.ToUInt32(fq._frameSize);
									lstSeqMatchingReqAck.Add(fq);
								}
								objectStats._requestFrames = ToFrameIndexArray(lstSeqMatchingReqAck);

								lstRemovableRespFramesSeqMatchingReqAck.Clear();
								lstRemovableRespFramesAckMatchingFirstResp.Clear();
								lstAckSeqInfo.Clear();

								lResponseFrames.Clear();

								// Determine the response frames and when they ended.
								uint tmpFirstResponseHTTPAcknowledgement = 0;
								foreach (int sliRespHTTPFrame in slReqFrames.Keys)
								{
									FrameRowStats fq = (FrameRowStats)slReqFrames[sliRespHTTPFrame];

									uint tmpResponseHTTPSequence = fq._frameSequence;

									// Gathers the sequence number of every response-side frame;
									// retransmitted frames are later accepted only if they
									// acknowledge one of these.
									lstAckSeqInfo.Add(tmpResponseHTTPSequence);
									if (requestAcknowledgement > tmpResponseHTTPSequence)
										requestAcknowledgement = tmpResponseHTTPSequence;

									lstRemovableRespFramesSeqMatchingReqAck.Add(fq);
									AddFrameToObjectList(
										sliRespHTTPFrame, fq, lResponseFrames,
										ref objectStats, lowSequenceFrame, sbLog, "(duplicate SEQ ");
									SortedList slRespAckFrames;
									// Frames sharing this response frame's acknowledgement are
									// taken as further pieces of the same response. The list
									// includes the response frame itself, which
									// AddFrameToObjectList recognizes by frame number and does not
									// add twice.
									if (null != (slRespAckFrames = htAcknwldgFrames[tmpFirstResponseHTTPAcknowledgement =
										fq._frameAcknowledgement] as SortedList))
									{
										if (LOGSTATS)
											sbLog.Append("\n\tresponse ").Append(++responseCount)
												.Append(" has ").Append(slRespAckFrames.Count - 1).Append(" matching ACK frame").Append(plural(slRespAckFrames.Count - 1)).Append("\n\t")
												.Append(FramesList(dtFrame, rgColumns2Display, displayFormats, slRespAckFrames)).Append("");

										foreach (int indSLReqAckFrames in slRespAckFrames.Keys)
										{
											fq = (FrameRowStats)slRespAckFrames[indSLReqAckFrames];
											lstAckSeqInfo.Add(fq._frameSequence);
											lstRemovableRespFramesAckMatchingFirstResp.Add(fq);
											AddFrameToObjectList(
													indSLReqAckFrames, fq, lResponseFrames,
													ref objectStats, sliRespHTTPFrame, sbLog, "(duplicate resp ACK ");
										}
									}
								}
								// A second pass for retransmissions. When more than one frame has
								// a sequence equal to the last response acknowledgement, each one
								// not already used is added if its own acknowledgement matches a
								// sequence seen in this response. Example: responses with
								// sequences 500 and 900 make 500 and 900 acceptable
								// acknowledgements here.
								if ((0u < tmpFirstResponseHTTPAcknowledgement) &&
									(null != (slRespFrames = htSequenceFrames[tmpFirstResponseHTTPAcknowledgement] as SortedList)) &&
									(1 < slRespFrames.Count))
								{
									if (LOGSTATS)
										sbLog.Append("\n\tresponse ").Append(responseCount).Append(" has ").Append(slRespFrames.Count)
											.Append(" potential matching SEQ retransmission frame").Append(plural(slRespFrames.Count)).Append("\n\t")
											.Append(FramesList(dtFrame, rgColumns2Display, displayFormats, slRespFrames)).Append("");

									foreach (int indSLReqAckLastFrame in slRespFrames.Keys)
									{
										FrameRowStats fq = (FrameRowStats)slRespFrames[indSLReqAckLastFrame];

										// ArrayList.Contains compares boxed structs field by
										// field, so a frame already taken is recognized even
										// though the list holds a different boxed copy.
										if (!lstRemovableRespFramesAckMatchingFirstResp.Contains(fq)
											&& !lstSeqMatchingReqAck.Contains(fq)
											&& lstAckSeqInfo.Contains(fq._frameAcknowledgement))
										{
											lstRemovableRespFramesAckMatchingFirstResp.Add(fq);
											AddFrameToObjectList(
												indSLReqAckLastFrame,
												fq,
												lResponseFrames,
												ref objectStats,
												lowSequenceFrame,
												sbLog,
												"(duplicate retrans SEQ "
												);
											if (LOGSTATS)
												sbLog.Append("(using ").Append(indSLReqAckLastFrame).Append("),");

										}
									}
								}

								// The arrays are filled before RemoveHashSortedLists clears the
								// same frames from both indexes, so the next acknowledgement value
								// cannot reuse them.
								objectStats._responseFramesSeqMatchingRequestAck = ToFrameIndexArray(lstRemovableRespFramesSeqMatchingReqAck);
								objectStats._responseFramesAckMatchingFirstResponse = ToFrameIndexArray(lstRemovableRespFramesAckMatchingFirstResp);
								// ToArray sorts lResponseFrames by sequence, then acknowledgement,
								// so _responseFrames[0] is the lowest-sequence response frame used
								// for the object row.
								objectStats._responseFrames = lResponseFrames.ToArray();

								RemoveHashSortedLists(htAcknwldgFrames, htSequenceFrames,
									new Object[] { lstSeqMatchingReqAck, lstRemovableRespFramesSeqMatchingReqAck, lstRemovableRespFramesAckMatchingFirstResp });

								if (LOGSTATS)
								{
									LogEntry((sbLog.ToString().Replace("\n\t\n", "\n")).Trim('\t').Trim('\n'));
									sbLog.Length = 0;

									// chunk is the number of entries in the two response lists
									// beyond the frames actually kept.
									int chunk = lstRemovableRespFramesSeqMatchingReqAck.Count +
										lstRemovableRespFramesAckMatchingFirstResp.Count -
										lResponseFrames.Count;
									if (1 < chunk)
										LogEntry("\tresponses with SEQ matching request ACK = " + lstRemovableRespFramesSeqMatchingReqAck.Count
											+ ", subsequent responses matching 1st response ACK = "
											+ lstRemovableRespFramesAckMatchingFirstResp.Count
											+ " of which " + chunk + " are redundant. total response frames = "
											+ lResponseFrames.Count);

									if (0 >= lstRemovableRespFramesSeqMatchingReqAck.Count)
										LogEntry("\tRELEASE CODE TOSSES THIS OBJECT at frame " + lowSequenceFrame);
								}

								// An acknowledgement value with no frame whose sequence matches it
								// yields no object; its request frames were still removed from the
								// indexes above.
								if (0 >= lstRemovableRespFramesSeqMatchingReqAck.Count)
									continue;

								// Keyed by the lowest-sequence request frame number; the
								// SortedList keeps objects in frame order for the writing loop.
								htObjectList.Add(lowSequenceFrame, objectStats);
								continue;

							} // htSequenceFrames.Contains(indUintSLHTTPAcknowledgement)
						} // 1 < slRespFrames.Count

						// Reached only when the acknowledgement list was empty or no sequence list
						// existed for it; only logging happens then.
						if (LOGSTATS)
						{
							int respCount = (null == slRespFrames) ? 0 : slRespFrames.Count;
							int reqCount = (null == slReqFrames) ? 0 : slReqFrames.Count;
							sbLog.Append("(ACK ").Append(indLstKey_ACK).Append(" had ").Append(respCount).Append(" frame").Append(plural(respCount)).
								Append("left, corresponding SEQ frames = ").Append(reqCount).Append(")");
						}
					}
					// The per-conversation indexes are cleared before the next conversation builds
					// its own.
					htSequenceFrames.Clear();
					htAcknwldgFrames.Clear();
				}

				int columnDescription = dccFrame.IndexOf("description");
				int columnProtocol = dccFrame.IndexOf("protocol");
				int columnSecurity = dccFrame.IndexOf("security");
				// The <filename>_objects table must already exist with every column named below; a
				// missing column gives -1, and the first write to it throws into the catch.
				DataTable dtObject = sconn.ds.Tables[filename + "_objects"];
				DataColumnCollection dccObjectRow = dtObject.Columns;
				int oColF = dccObjectRow.IndexOf("filename");
				int oColRF = dccObjectRow.IndexOf("request_frame");
				int oColRST = dccObjectRow.IndexOf("request_start_time");
				int oColON = dccObjectRow.IndexOf("object_name");
				int oColP = dccObjectRow.IndexOf("protocol");
				int oColRSPF = dccObjectRow.IndexOf("response_frame");
				int oColRSPST = dccObjectRow.IndexOf("response_start_time");
				int oColRIP = dccObjectRow.IndexOf("request_ip");
				int oColRPO = dccObjectRow.IndexOf("request_port");
				int oColRSIP = dccObjectRow.IndexOf("response_ip");
				int oColRSPO = dccObjectRow.IndexOf("response_port");
				int oColS = dccObjectRow.IndexOf("sequence");
				int oColA = dccObjectRow.IndexOf("acknowledgement");
				int oColRSPET = dccObjectRow.IndexOf("response_end_time");
				int oColDT = dccObjectRow.IndexOf("duration_time");
				int oColST = dccObjectRow.IndexOf("server_time");
				int oColN = dccObjectRow.IndexOf("network_time");
				int oColSZ = dccObjectRow.IndexOf("size");
				int oColTP = dccObjectRow.IndexOf("throughput");
				int oColTF = dccObjectRow.IndexOf("total_frames");
				int oColE = dccObjectRow.IndexOf("extension");
				int oColERR = dccObjectRow.IndexOf("error");
				int oColEC = dccObjectRow.IndexOf("error_code");
				int oColED = dccObjectRow.IndexOf("error_desc");

				// BeginLoadData suspends notifications, index maintenance and constraints while
				// rows are added; EndLoadData below turns them back on.
				dtObject.BeginLoadData();
				foreach (int indObjSortedListKeyIndex in htObjectList.Keys)
				{
					ObjectStats objectStats = (ObjectStats)htObjectList[indObjSortedListKeyIndex];

					if (LOGSTATS)
					{
						TimeSpan objDuration = objectStats._dtEnd - objectStats._dtStart;
						sbLog.Append(NL).Append(
							String.Format(
								"object {0:d5} frame {1:d5} #req:{2:d2}  #resp:{3:d2}  size:{4:d5}  #rawResp:{5:d2}  #coResp:{6:d2}  dur:{7}{8} {9}",
								(++conversationObjectCount), indObjSortedListKeyIndex, objectStats._requestFrames.Length,
								objectStats._responseFrames.Length,
								objectStats._size, objectStats._responseFramesSeqMatchingRequestAck.Length, objectStats._responseFramesAckMatchingFirstResponse.Length,
								(TimeSpan.Zero <= objDuration ? " " : ""), objDuration,
								String.Format("request[{0}], response[{1}], seqMatchReqAck[{2}], ackMatchResp[{3}]",
									ToString(dtFrame, columnFrame, objectStats._requestFrames),
									ToString(dtFrame, columnFrame, objectStats._responseFrames),
									ToString(dtFrame, columnFrame, objectStats._responseFramesSeqMatchingRequestAck),
									ToString(dtFrame, columnFrame, objectStats._responseFramesAckMatchingFirstResponse)))
							);
					}

					DataRow rowObject = dtObject.NewRow();
					rowObject[oColF] = filename;

					if ((null != objectStats._requestFrames) && (0 < objectStats._requestFrames.Length))
					{
						// _requestFrames holds row indices, so it can index dtFrame.Rows directly.
						// Its first entry is the earliest request frame by frame number, so the
						// object is named after that frame's description.
						DataRow frameRow = dtFrame.Rows[objectStats._requestFrames[0]];
						// this is now "seq_num" field
						rowObject[oColRF] = indObjSortedListKeyIndex;
						rowObject[oColRST] = objectStats._dtStart;
						rowObject[oColON] = frameRow[columnDescription];
					}
					String RV_protocol = String.Empty;
					String RV_contents = String.Empty;
					String RV_extension = "unknown";
					int RV_security = 0;
					DateTime RV_responseStartTime = DateTime.MinValue;
					TimeSpan RV_responseDuration = TimeSpan.Zero;

					if ((null != objectStats._responseFrames) && (0 < objectStats._responseFrames.Length))
					{
						// After ToArray's sort, this is the lowest-sequence response frame. Its
						// direction gives the object's addresses and ports, with its destination
						// recorded as the requester.
						DataRow frameRow = dtFrame.Rows[objectStats._responseFrames[0]];
						RV_responseStartTime = (DateTime)frameRow[columnStartTime];

						rowObject[oColRSPST] = RV_responseStartTime;
						RV_protocol = (string)frameRow[columnProtocol];
						rowObject[oColP] = RV_protocol;
						rowObject[oColRSPF] = frameRow[columnFrame];
						rowObject[oColRIP] = frameRow[columnDestinationIP];
						rowObject[oColRPO] = frameRow[columnDestinationPort];
						rowObject[oColRSIP] = frameRow[columnSourceIP];
						rowObject[oColRSPO] = frameRow[columnSourcePort];
						rowObject[oColS] = frameRow[columnSequence];
						rowObject[oColA] = frameRow[columnAcknowledgement];

						// just get the first response frame
						RV_contents = ToHexString(
							GetFrameData(
								getPath((string)frameRow[_frameOffsets._filename]),
								(ulong)frameRow[_frameOffsets._contentOffset],
								(uint)frameRow[_frameOffsets._contentSize]
							)
						);

						// The bytes reread above are located through _frameOffsets, so addFrame
						// must have set it up on this instance. security holds the position shift
						// stored by addFrame and becomes the offset the error decoders add.
						RV_security = (int)frameRow[columnSecurity];

						// Example: earliest frame at 10.000 s, first response at 10.120 s and last
						// accepted frame at 10.500 s give a duration of 500 ms, server_time 120 ms
						// and network_time 380 ms.
						RV_responseDuration = objectStats._dtEnd.Subtract(objectStats._dtStart);
						rowObject[oColDT] = Convert.ToInt64(RV_responseDuration.TotalMilliseconds);
						rowObject[oColST] = RV_responseStartTime.Subtract(objectStats._dtStart).TotalMilliseconds;
						rowObject[oColN] = objectStats._dtEnd.Subtract(RV_responseStartTime).TotalMilliseconds;
					}

					rowObject[oColRSPET] = objectStats._dtEnd;
					// _size is a uint, so this is integer division: 3000 bytes gives 2.
					rowObject[oColSZ] = objectStats._size / 1024;
					// Throughput uses that truncated kilobyte figure per second of duration, so 2
					// / 0.5 gives 4 in the example above. It is 0 when no response set a positive
					// duration.
					if (RV_responseDuration.TotalMilliseconds <= 0.0)
						rowObject[oColTP] = 0;
					else
						rowObject[oColTP] = objectStats._size / 1024 / RV_responseDuration.TotalSeconds;
					// total_frames is request rows plus accepted response rows; the two
					// intermediate lists are not counted.
					rowObject[oColTF] = objectStats._requestFrames.Length + objectStats._responseFrames.Length;

					// Only HTTP derives an extension from frame content. The other listed
					// protocols get fixed names, and the rest keep "unknown".
					switch (RV_protocol.ToUpper())
					{
						case "HTTP": RV_extension = getObjectExt(RV_contents); break;
						case "MSSQL": RV_extension = "sql"; break;
						case "MYSQL": RV_extension = "sql"; break;
						case "ORACLE": RV_extension = "sql"; break;
						case "FTP": RV_extension = "ftp"; break;
						case "POP3": RV_extension = "pop3"; break;
					}

					rowObject[oColE] = RV_extension;
					// getObjectError returns 1 when AddFrameToObjectList counted any duplicate
					// sequence/acknowledgement pair in _cErrors or when the protocol check finds
					// an error marker, and 0 otherwise.
					rowObject[oColERR] = getObjectError(RV_contents, RV_security, RV_protocol, objectStats._cErrors);
					rowObject[oColEC] = decodeErrorCode(RV_contents, RV_security, RV_protocol, objectStats._cErrors);
					rowObject[oColED] = getObjectErrorDesc(RV_contents, RV_security, RV_protocol, objectStats._cErrors);
					if (getObjectError(RV_contents, RV_security, RV_protocol, objectStats._cErrors) != 0 &&
						getObjectError(RV_contents, RV_security, RV_protocol, objectStats._cErrors) != 1)
						MessageBox.Show("Error");
					// An object flagged as an error whose code is "200", or empty, can only have
					// been flagged by duplicate frames. Empty covers MYSQL without an error header
					// and protocols with no code. Such an object is relabelled as a network
					// retransmission.
					if (getObjectError(RV_contents, RV_security, RV_protocol, objectStats._cErrors) == 1)
					{
						if (decodeErrorCode(RV_contents, RV_security, RV_protocol, objectStats._cErrors) == "200")
						{
							rowObject[oColEC] = "RETRAN";
							rowObject[oColED] = "Network Retransmission";
						}
						else if (decodeErrorCode(RV_contents, RV_security, RV_protocol, objectStats._cErrors) == "")
						{
							rowObject[oColEC] = "RETRAN";
							rowObject[oColED] = "Network Retransmission";
						}
					}
					dtObject.Rows.Add(rowObject);
				}
				// AcceptChanges marks the new rows as unchanged before EndLoadData turns
				// constraints back on.
				dtObject.AcceptChanges();
				dtObject.EndLoadData();

				// The objects are complete at this point, but an exception in the summaries below
				// still makes the method return false.
				RV = true;

				// now do some summaries
				foreach (DataRowView row in sconn.ds.Tables[filename + "_segments"].DefaultView)
				{
					// Each row of <filename>_segments, as written by decodeSegmentsFaster, gets
					// its summaries from the objects just written: roundtrips counts objects whose
					// request and response addresses both belong to the segment's pair.
					row.BeginEdit();
					row["roundtrips"] = Convert.ToInt32(sconn.ds.Tables[filename +
						"_objects"].Compute("COUNT(acknowledgement)", "(request_ip = '" + row["ip1"] +
						"' or request_ip = '" + row["ip2"] + "') and (response_ip = '" + row["ip1"]
						+ "' or response_ip = '" + row["ip2"] + "')"));

					// SUM over no matching rows returns DBNull, whose text is empty, so such
					// segments get 0 errors instead of a conversion failure.
					object errors = sconn.ds.Tables[filename + "_objects"].Compute("SUM(error)",
						"(request_ip = '" + row["ip1"] + "' or request_ip = '" + row["ip2"] +
						"') and (response_ip = '" + row["ip1"] + "' or response_ip = '" + row["ip2"]
						+ "')");
					string st = errors.ToString();
					if (st.Length > 0)
						row["errors"] = Convert.ToInt32(sconn.ds.Tables[filename + "_objects"].Compute("SUM(error)",
							"(request_ip = '" + row["ip1"] + "' or request_ip = '" + row["ip2"] +
							"') and (response_ip = '" + row["ip1"] + "' or response_ip = '" + row["ip2"]
							+ "')"));
					else
						row["errors"] = 0;

					// Example: a 6 KB segment spanning 2 seconds gets throughput 3. Equal start
					// and end times make the divisor 0, and double division then yields infinity
					// (or NaN for size 0) rather than an exception.
					TimeSpan span = Convert.ToDateTime(row["end_time"]).
						Subtract(Convert.ToDateTime(row["start_time"]));
					row["duration"] = span.TotalSeconds;
					row["throughput"] = Convert.ToDouble(row["size"]) /
						span.TotalSeconds;
					// Protocol picks the most frequent frame protocol between the two addresses,
					// in either direction.
					row["protocol"] = Protocol(filename, true, row["ip1"].ToString(), row["ip2"].ToString());
					row.EndEdit();
				}
			}
			catch (Exception e)
			{
				// The exception is recorded only in sbLog, which is written out below only when
				// LOGSTATS is on.
				sbLog.Append(NL).Append("decodeObjects() exception:" + e.Message + "\nStack:" + e.StackTrace);
				RV = false;
			}

			if (LOGSTATS)
			{
				LogEntry((sbLog.ToString().Replace("\n\t\n", "\n")).Trim('\t').Trim('\n'));
				TimeSpan ts = DateTime.Now.Subtract(dtStart);
				LogEntry("done with decodeObjects() in " + ts.Seconds + "." +
					ts.Milliseconds + " seconds");
			}

			return RV;
		} // end decodeObjects()


		/// <summary>
		/// This method will return the original array of content by reading the 
		/// specified file at the specified location. This allows us to more easily
		/// pass the offset and size, in stead of the potentially monsterly blob.
		/// </summary>
		/// <param name="pathFilename"></param>
		/// <param name="dataOffset"></param>
		/// <param name="dataSize"></param>
		/// <returns></returns>
		public static byte[] GetFrameData(string pathFilename, ulong dataOffset, uint dataSize)
		{
			// Reopens the capture file read-only on each call, seeks to the stored offset and
			// reads dataSize bytes. Near the end of the file ReadBytes returns fewer bytes, and
			// disposing the reader also closes the stream.
			using (FileStream fstreamLinkLayer = File.Open(pathFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				if (null != fstreamLinkLayer && fstreamLinkLayer.CanRead)
				{
					fstreamLinkLayer.Seek(Convert.ToInt64(dataOffset), SeekOrigin.Begin);

					using (BinaryReader breader = new BinaryReader(fstreamLinkLayer))
					{
						return breader.ReadBytes(Convert.ToInt32(dataSize));
					}
				}
			}

			return null;
		}

		static bool CheckConversations(Hashtable ht1, Hashtable ht2)
		{
			bool RV = false;

			return RV;
		}

		/// <summary>
		/// Finds the content-type header in the text of an HTTP frame and returns its value without
		/// parameters. Example: text containing "content-type: text/html; charset=utf-8" followed
		/// by a CR gives "text/html".
		/// </summary>
		private String getObjectExt(String sHex)
		{
			String objExten = "unknown";

			// Frames of 132 hex characters (66 bytes) or less are converted whole and are not
			// lowercased, so only a lowercase header name is found in them. Longer frames skip
			// those first 66 bytes and are lowercased.
			if (sHex.Length < 133)
				objExten = convertToASCII(sHex);
			else
			{
				objExten = sHex.Substring(132, sHex.Length - 132);
				objExten = convertToASCII(objExten).ToLower();
			}

			// The search starts at index 1, so a header at the very start of the text is not found
			// and the result is "unknown".
			if (objExten.IndexOf("content-type:", 1) < 0)
				objExten = "unknown";
			else
			{
				objExten = objExten.Remove(0, objExten.IndexOf("content-type:", 1));
				// This cuts at the first carriage return after the header name. A header with no
				// following carriage return, cut off by a snap length, keeps what was captured.
				if (objExten.IndexOf(((char)13).ToString(), 1) > 0)
					objExten = objExten.Substring(0, objExten.IndexOf(((char)13).ToString(), 1));
				objExten = objExten.Replace("content-type:", "");
			}
			// Parameters after a semicolon are dropped. A semicolon at index 0 does not trigger
			// the split, and the TrimEnd below removes any left at the end.
			if (objExten.IndexOf(";", 1) > 0)
			{
				string[] temp = objExten.Split(';');
				objExten = temp[0];
			}
			objExten = objExten.Trim();
			// Values are capped at 50 characters.
			if (objExten.Length > 50)
			{
				objExten = objExten.Substring(0, 50);
			}
			objExten = objExten.TrimEnd(';');

			return objExten;
		}

		/// <summary>
		/// The result is 0 or 1: any counted duplicate frame gives 1, and the protocol checks can
		/// only raise it to 1. offset is the security value from addFrame, so positions line up
		/// with those used when the frame was first decoded.
		/// </summary>
		private int getObjectError(String sHex, Int32 offset, String protocol, ushort cFrameErrors)
		{
			int oerr = cFrameErrors;
			if (oerr > 0)
				oerr = 1;

			if (protocol == "HTTP")
			{
				// The six hex characters are three ASCII digits at the HTTP status position. Codes
				// starting "40" or "50" flag an error, so a 404 or a 503 gives 1. A frame cut by a
				// snap length before them gives no code.
				string code = (sHex.Length >= 126 + offset + 6) ? convertToASCII(sHex.Substring(126 + offset, 6)) : "";
				if (code.Length > 1)
				{
					if (code.Substring(0, 2) == "40")
					{
						oerr = 1;
					}
					else if (code.Substring(0, 2) == "50")
					{
						oerr = 1;
					}

				}

			}
			else if (protocol == "MSSQL")
			{
				// The byte at 124+offset is the one decodeDescription_MSSQL reads for server
				// responses, where "AA" is labelled an error message. Remove throws on a shorter
				// frame, which ends decodeObjects through its catch.
				string strTemp4 = sHex.Remove(0, 124 + offset);
				string data_head = strTemp4.Substring(0, 2);
				if (data_head.ToUpper() == "AA")
				{
					oerr = 1;
				}
			}
			else if (protocol == "MYSQL")
			{
				// "0001FF" and "0002FF" at 112+offset are the two values decodeDescription_MYSQL
				// labels "Response Error".
				string strTmp1 = sHex.Remove(0, 112 + offset);
				string data_head = strTmp1.Substring(0, 6);
				if (data_head.ToUpper() == "0001FF")
				{
					oerr = 1;
				}
				if (data_head.ToUpper() == "0002FF")
				{
					oerr = 1;
				}
			}
			return oerr;
		}

		/// <summary>
		/// Returns an error code as text. For HTTP it is the three status characters, or "Unknown"
		/// when the frame is too short. For MSSQL it is four hex characters of an error, for MYSQL
		/// a byte-swapped pair, and otherwise an empty string.
		/// </summary>
		private string decodeErrorCode(String sHex, Int32 offset, String protocol, ushort cFrameErrors)
		{
			if (protocol == "HTTP")
			{
				string st = (sHex.Length >= 126 + offset + 6) ? convertToASCII(sHex.Substring(126 + offset, 6)) : "";
				if (st.Length > 2)
				{
					return st.Substring(0, 3);
				}
				else
				{
					return "Unknown";
				}
			}
			else if (protocol == "MSSQL")
			{
				string strTemp4 = sHex.Remove(0, 124 + offset);
				string data_head = strTemp4.Substring(0, 2);
				if (data_head.ToUpper() == "AA")
				{
					// The code is the four hex characters at 130+offset, three bytes past the
					// marker byte, returned as hex rather than as a number.
					string strTemp5 = sHex.Remove(0, 130 + offset);
					string Err = strTemp5.Substring(0, 4);
					return Err;
				}
				else
				{
					return "0000";
				}
			}
			else if (protocol == "MYSQL")
			{
				string strTmp1 = sHex.Remove(0, 112 + offset);
				string data_head = strTmp1.Substring(0, 6);
				if (data_head.ToUpper() == "0001FF")
				{
					string strTmp2 = sHex.Remove(0, 118 + offset);
					// The two bytes are swapped: hex "A1B2" at 118+offset comes back as "B2A1".
					string Err = strTmp2.Substring(2, 2) + strTmp2.Substring(0, 2);
					return Err;
				}
				else if (data_head.ToUpper() == "0002FF")
				{
					string strTmp2 = sHex.Remove(0, 118 + offset);
					string Err = strTmp2.Substring(2, 2) + strTmp2.Substring(0, 2);
					return Err;
				}
				else
				{
					return "";
				}
			}
			return "";
		}

		/// <summary>
		/// Returns text describing the error: the reason text after the HTTP status code, a fixed
		/// label for MSSQL error messages, a MYSQL code with its message, or an empty string
		/// otherwise. Reading at 132+offset starts just after the six hex characters getObjectError
		/// reads as the status code.
		/// </summary>
		private string getObjectErrorDesc(String sHex, Int32 offset, String protocol, ushort cFrameErrors)
		{
			String oerr = String.Empty;
			if (protocol == "HTTP")
			{
				if (132 + offset < sHex.Length)
				{
					oerr = convertToASCII(sHex.Substring(132 + offset, sHex.Length - (132 + offset)));

					// Example: " Not Found\r\nServer: x" has its first CR past index 1, so it is
					// trimmed and cut at that CR, giving "Not Found". A CR at exactly index 1
					// makes the description null.
					if (oerr.IndexOf(((char)13).ToString(), 0) == 1)
						oerr = null;
					else if (oerr.IndexOf(((char)13).ToString(), 1) > 1)
					{
						oerr = oerr.Trim();
						oerr = oerr.Substring(0, oerr.IndexOf(((char)13).ToString(), 1));
					}
				}
				else oerr = "Undefined Error";
			}
			else if (protocol == "MSSQL")
			{
				string strTemp4 = sHex.Remove(0, 124 + offset);
				string data_head = strTemp4.Substring(0, 2);
				if (data_head.ToUpper() == "AA")
				{
					// The message text is read at 146+offset, eleven bytes after the marker byte.
					// Only its start is matched against two known messages.
					string strTemp5 = sHex.Remove(0, 146 + offset);
					if (convertToASCII(strTemp5).StartsWith("Login failed"))
						oerr = "Login Failed";
					else if (convertToASCII(strTemp5).StartsWith("Invalid object"))
						oerr = "Invalid Object";
					else
						oerr = "Error Message";
				}
			}
			else if (protocol == "MYSQL")
			{
				string strTmp1 = sHex.Remove(0, 112 + offset);
				string data_head = strTmp1.Substring(0, 6);
				if (data_head.ToUpper() == "0001FF")
				{
					string strTmp2 = sHex.Remove(0, 122 + offset);
					// The last four bytes are dropped before conversion. Characters 1 to 5 become
					// the code, and everything from index 6 on is the message. Example:
					// "xABCDErest" gives "ABCDE : rest"; for code 42000 only the part before the
					// first ';' is kept.
					strTmp2 = strTmp2.Remove(strTmp2.Length - 8, 8);
					strTmp2 = convertToASCII(strTmp2);
					string tErr = strTmp2.Substring(1, 5) + " : ";
					string tStr2 = strTmp2.Remove(0, 6);
					if (tErr == "42000 : ")
					{
						string[] temp = tStr2.Split(';');
						tStr2 = temp[0];
					}
					string Err = tErr + tStr2;
					// The 250-character cut happens before single quotes are doubled, so the
					// stored text can exceed 250 characters.
					if (Err.Length > 250)
					{
						oerr = Err.Substring(0, 250).Replace("'", "''");
					}
					else
					{
						oerr = Err.Replace("'", "''");
					}
				}
				else if (data_head.ToUpper() == "0002FF")
				{
					string strTmp2 = sHex.Remove(0, 122 + offset);
					strTmp2 = strTmp2.Remove(strTmp2.Length - 8, 8);
					strTmp2 = convertToASCII(strTmp2);
					string tErr = strTmp2.Substring(1, 5) + " : ";
					string tStr2 = strTmp2.Remove(0, 6);
					if (tStr2.ToUpper().StartsWith("ACCESS DENIED"))
					{
						tStr2 = "Access Denied";
					}
					string Err = tErr + tStr2;
					if (Err.Length > 250)
					{
						oerr = Err.Substring(0, 250).Replace("'", "''");
					}
					else
					{
						oerr = Err.Replace("'", "''");
					}
				}
			}
			return oerr;
		}

		/// <summary>
		/// Decodes pairs of hex characters into bytes and keeps only tab, LF, CR and printable
		/// ASCII, dropping everything else; "410042" gives "AB". A non-hex pair or an odd final
		/// character makes it return null.
		/// </summary>
		private String convertToASCII(String sHex)
		{
			try
			{
				StringBuilder sb = new StringBuilder();
				sHex.Trim();
				Int32 max = sHex.Length;
				byte b = 0;

				for (int i = 0; i < max; i += 2)
				{
					b = Convert.ToByte(sHex.Substring(i, 2), 16);

					if (b == 9 || b == 10 || b == 13 || (b >= 32 && b <= 126))
						sb.Append((char)b);
				}

				return sb.ToString();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Produces two uppercase hex digits per byte, in order, so a string index is twice the
		/// byte offset: {0x0A, 0xFF} gives "0AFF". A null array is caught and gives null; an empty
		/// one gives an empty string.
		/// </summary>
		public static String ToHexString(byte[] bytes)
		{
			try
			{
				char[] hexDigits = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B',
						 'C', 'D', 'E', 'F'};

				char[] resultChars = new char[bytes.Length * 2];

				for (int i = 0; i < bytes.Length; i++)
				{
					int b = bytes[i];
					resultChars[i * 2] = hexDigits[b >> 4];
					resultChars[i * 2 + 1] = hexDigits[b & 0xf];
				}

				return new string(resultChars);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns 100 when the hex text starts with "0220", shifting every later position by 100
		/// hex characters (50 bytes). Otherwise, or for text shorter than four characters, it
		/// returns 0.
		/// </summary>
		private int decodeVistaWireless(String hex)
		{
			try
			{
				if (hex.Substring(0, 4).ToUpper() == "0220")
					return 100;
				else return 0;
			}
			catch { return 0; }
		}

		/// <summary>
		/// Returns -1 unless "0800" sits at hex position 24 (byte 12) after the shift, which makes
		/// addFrame drop the frame. Otherwise it returns 16 when the byte at position 46, the one
		/// decodeProtocol switches on, is "32", and 0 for anything else. The 16 moves every port,
		/// sequence, flag and payload position by eight bytes.
		/// </summary>
		private int decodeOffset(String hex, int vistawireless)
		{
			try
			{
				if (hex.Substring(24 + vistawireless, 4).ToUpper() == "0800") // ip
				{
					if (hex.Substring(46 + vistawireless, 2) == "32") // separated wired vs wireless
						return 16; // default vista 16
					else return 0;
				}
				else return -1;

			}
			catch { return -1; }

		}

		/// <summary>
		/// Reads the two bytes at position 32 after the shift as an unsigned number; "05DC" gives
		/// 1500. Too-short text gives -1.
		/// </summary>
		private int decodeSize(String hex, Int32 vistawireless)
		{
			try
			{
				return Convert.ToInt32(hex.Substring(32 + vistawireless, 4), 16);//size
			}
			catch { return -1; }
		}

		/// <summary>
		/// headerlen is one hex digit, the high half of the byte at position 92, counted in
		/// four-byte units. Example: size 100, digit 5 and offset 0 give 100 - 20 - 20 = 60. With
		/// offset 16, a further 16 + 8 is subtracted, giving 36.
		/// </summary>
		private int decodePayload(int size, int offset, int vistawireless, String hex)
		{
			try
			{
				Int32 headerlen = Convert.ToInt32(hex.Substring(92 + vistawireless + offset, 1), 16);

				if (offset > 0)
					return size - 20 - offset - 8 - (headerlen * 4);
				else return size - 20 - offset - (headerlen * 4);
			}
			catch { return -1; }
		}

		/// <summary>
		/// Prints the four single bytes at positions 52-59 (bytes 26-29 after the shift) in dotted
		/// decimal. A too-short frame gives an empty string, which still forms a conversation key.
		/// </summary>
		private String decodeSourceIP(String hex, int vistawireless)
		{
			try
			{
				Int32 ipSource1 = Convert.ToInt32(hex.Substring(52 + vistawireless, 2), 16);
				Int32 ipSource2 = Convert.ToInt32(hex.Substring(54 + vistawireless, 2), 16);
				Int32 ipSource3 = Convert.ToInt32(hex.Substring(56 + vistawireless, 2), 16);
				Int32 ipSource4 = Convert.ToInt32(hex.Substring(58 + vistawireless, 2), 16);

				return ipSource1.ToString() + "." + ipSource2.ToString() + "." +
				  ipSource3.ToString() + "." + ipSource4.ToString();
			}
			catch { return ""; }
		}

		/// <summary>
		/// Reads two bytes at position 68 plus both shifts; "0050" gives 80. Short input gives -1,
		/// which matches no port rule.
		/// </summary>
		private int decodeSourcePort(String hex, int offset, int vistawireless)
		{
			try
			{
				return Convert.ToInt32(hex.Substring(68 + offset + vistawireless, 4), 16);
			}
			catch { return -1; }
		}

		/// <summary>
		/// Same as decodeSourceIP, for the four bytes at positions 60-67.
		/// </summary>
		private String decodeDestinationIP(String hex, int vistawireless)
		{
			try
			{
				Int32 ipDestination1 = Convert.ToInt32(hex.Substring(60 + vistawireless, 2), 16);
				Int32 ipDestination2 = Convert.ToInt32(hex.Substring(62 + vistawireless, 2), 16);
				Int32 ipDestination3 = Convert.ToInt32(hex.Substring(64 + vistawireless, 2), 16);
				Int32 ipDestination4 = Convert.ToInt32(hex.Substring(66 + vistawireless, 2), 16);

				return ipDestination1.ToString() + "." + ipDestination2.ToString() + "." +
				  ipDestination3.ToString() + "." + ipDestination4.ToString();
			}
			catch { return ""; }
		}

		/// <summary>
		/// Reads the two bytes right after the source port.
		/// </summary>
		private int decodeDestinationPort(String hex, int offset, int vistawireless)
		{
			try
			{
				return Convert.ToInt32(hex.Substring(72 + offset + vistawireless, 4), 16);
			}
			catch { return -1; }
		}

		/// <summary>
		/// Reads four bytes as an unsigned 32-bit number. Short input gives 0, a value
		/// decodeObjects also treats as no value for the last response acknowledgement.
		/// </summary>
		private uint decodeSequence(String hex, int offset, int vistawireless)
		{
			try
			{
				return Convert.ToUInt32(hex.Substring(76 + offset + vistawireless, 8), 16);//seq
			}
			catch { return 0; }
		}

		/// <summary>
		/// Reads the four bytes after the sequence number, with the same 0 on failure.
		/// </summary>
		private uint decodeAcknowledgement(String hex, int offset, int vistawireless)
		{
			try
			{
				return Convert.ToUInt32(hex.Substring(84 + offset + vistawireless, 8), 16);//ack
			}
			catch { return 0; }
		}

		/// <summary>
		/// Chooses the protocol family from the byte at position 46: "06" and "32" go to
		/// decodeTCPProtocol, "11" to decodeUDPProtocol, and "01" is ICMP. Anything else, or a
		/// failure, is "IP". Only the TCP and UDP names depend on ports.
		/// </summary>
		private String decodeProtocol(Int32 sport, Int32 dport, Int32 payload, Int32 offset, int vistawireless, String hex)
		{
			try
			{
				String proto = "";
				switch (hex.Substring(46 + vistawireless, 2).ToUpper())//protocol
				{
					case "06":
						proto = decodeTCPProtocol(sport, dport, payload, offset, vistawireless, hex);
						break;
					case "11":
						proto = decodeUDPProtocol(sport, dport, payload, offset, vistawireless, hex);
						break;
					case "32"://123rd varies with Vista Wireless
						proto = decodeTCPProtocol(sport, dport, payload, offset, vistawireless, hex);
						break;
					case "01":
						proto = "ICMP";
						break;
					default:
						proto = "IP";
						break;
				}
				return proto;
			}
			catch { return "IP"; }
		}

		/// <summary>
		/// UDP frames are named only by the port range 137-139; everything else is plain "UDP".
		/// </summary>
		private string decodeUDPProtocol(Int32 sport, Int32 dport, Int32 payload, Int32 offset, int vistawireless, String sHex)
		{
			if ((sport >= 137 && sport <= 139) || (dport >= 137 && dport <= 139))
				return "NETBIOS";

			return "UDP";
		}

		/// <summary>
		/// Checks run in a fixed order and the first match wins, so earlier rules outrank later
		/// ones: a frame between ports 80 and 1433 is HTTP, not MSSQL. Zero payload gives plain TCP
		/// before any port is examined.
		/// </summary>
		private string decodeTCPProtocol(Int32 sport, Int32 dport, Int32 payload, Int32 offset, int vistawireless, String sHex)
		{
			double dblPayload = Convert.ToDouble(payload);
			double dblDestPort = Convert.ToDouble(dport);
			double dblSourcePort = Convert.ToDouble(sport);

			if (0 == dblPayload)
				return "TCP";

			// The four-byte signature at position 116 is tested before any port rule, so SMB is
			// recognized on any port.
			if (sHex.Length >= 116 + offset + vistawireless + 8)
				if (sHex.Substring(116 + offset + vistawireless, 8).ToUpper() == "FF534D42")
					return "SMB";

			// For each rule the source port is tested before the destination; the range 8000-8999
			// counts as HTTP in both directions.
			if (80 == dblSourcePort)
				return "HTTP";
			// frame 8465, TCP src port 8280 dest port 32916
			if ((8000 <= dblSourcePort) && (9000 > dblSourcePort))
				return "HTTP";

			if (80 == dblDestPort)
				return "HTTP";
			if ((8000 <= dblDestPort) && (9000 > dblDestPort))
				return "HTTP";

			if (443 == dblSourcePort)
				return "HTTPS";
			if (443 == dblDestPort)
				return "HTTPS";

			if ((sport >= 137 && sport <= 139) || (dport >= 137 && dport <= 139))
				return "NETBIOS";
			if (110 == dblSourcePort)
				return "POP3";
			if (110 == dblDestPort)
				return "POP3";

			if (563 == dblSourcePort)
				return "POP3SSL";
			if (563 == dblDestPort)
				return "POP3SSL";
			if (995 == dblSourcePort)
				return "POP3SSL";
			if (995 == dblDestPort)
				return "POP3SSL";
			if (22 == dblSourcePort)
				return "SSH";
			if (22 == dblDestPort)
				return "SSH";

			if (42 == dblSourcePort)
				return "WINSDB";
			if (42 == dblDestPort)
				return "WINSDB";

			if (137 == dblSourcePort)
				return "WINSDNS";
			if (137 == dblDestPort)
				return "WINSDNS";
			if (119 == dblSourcePort)
				return "NNTP";
			if (119 == dblDestPort)
				return "NNTP";
			if (389 == dblSourcePort)
				return "LDAP";
			if (389 == dblDestPort)
				return "LDAP";
			if (636 == dblSourcePort)
				return "LDAPSSL";
			if (636 == dblDestPort)
				return "LDAPSSL";
			if (569 == dblSourcePort)
				return "MSN";
			if (569 == dblDestPort)
				return "MSN";
			if (458 == dblSourcePort)
				return "AQT";
			if (458 == dblDestPort)
				return "AQT";
			if (445 == dblSourcePort)
				return "MSDS";
			if (445 == dblDestPort)
				return "MSDS";
			if (20 == dblSourcePort)
				return "FTP";
			if (20 == dblDestPort)
				return "FTP";
			if (21 == dblSourcePort)
				return "FTP";
			if (21 == dblDestPort)
				return "FTP";
			if (23 == dblSourcePort)
				return "TELNET";
			if (23 == dblDestPort)
				return "TELNET";
			if (25 == dblSourcePort)
				return "SMTP";
			if (25 == dblDestPort)
				return "SMTP";
			if (546 == dblSourcePort)
				return "DHCP";
			if (546 == dblDestPort)
				return "DHCP";
			if (547 == dblSourcePort)
				return "DHCP";
			if (547 == dblDestPort)
				return "DHCP";
			if (143 == dblSourcePort)
				return "IMAP";
			if (143 == dblDestPort)
				return "IMAP";
			if (993 == dblSourcePort)
				return "IMAPSSL";
			if (993 == dblDestPort)
				return "IMAPSSL";
			if (3389 == dblSourcePort)
				return "TS";
			if (3389 == dblDestPort)
				return "TS";
			if (1494 == dblSourcePort)
				return "TS";
			if (1494 == dblDestPort)
				return "TS";
			if (1503 == dblSourcePort)
				return "TS";
			if (1503 == dblDestPort)
				return "TS";
			if (1720 == dblSourcePort)
				return "TS";
			if (1720 == dblDestPort)
				return "TS";
			if (1731 == dblSourcePort)
				return "TS";
			if (1731 == dblDestPort)
				return "TS";
			if (1433 == dblSourcePort)
				return "MSSQL";
			if (1433 == dblDestPort)
				return "MSSQL";

			if (3306 == dblSourcePort)
				return "MYSQL";
			if (3306 == dblDestPort)
				return "MYSQL";

			// A frame on port 1521 updates shared Oracle state in sconn. A recognized code at
			// position 124 sets the two positions used here and by decodeDescription_ORACLE. If
			// the frame has "05" at the first position, the text of eight hex characters at the
			// second is stored as OraclePort. Later frames on that port, compared as text, are
			// then ORACLE too, so detection depends on frame order.
			if (sport == 1521 || dport == 1521)
			{
				if (sHex.Length >= 124 + offset + vistawireless + 4)
				{
					string tOraVer = sHex.Substring(124 + offset + vistawireless, 4);
					switch (tOraVer)
					{
						case "0135":
							sconn.OracleVersion = 309;
							sconn.OracleOffset1 = 50 + 18;
							sconn.OracleOffset2 = 226 + 18;
							break;
						case "0136":
							sconn.OracleVersion = 310;
							sconn.OracleOffset1 = 98 + 18;
							sconn.OracleOffset2 = 204 + 18;
							break;
					}
				}
				if (sHex.Length >= sconn.OracleOffset1 + offset + vistawireless + 2)
					if (sHex.Substring(sconn.OracleOffset1 + offset + vistawireless, 2) == "05")
						if (sHex.Length >= sconn.OracleOffset2 + offset + vistawireless + 8)
							sconn.OraclePort = convertToASCII(sHex.Substring(sconn.OracleOffset2 + offset + vistawireless, 8));

				return "ORACLE";
			}
			if (sport.ToString() == sconn.OraclePort || dport.ToString() == sconn.OraclePort)
				return "ORACLE";

			// User-defined ports are checked last, in array order, against both ports. userPort
			// and userProtocol are parallel arrays read by the same index.
			if (sconn.userPort != null)
				for (int i = 0; i <= sconn.userPort.GetUpperBound(0); i++)
				{
					if (sport == Convert.ToDouble(sconn.userPort[i]))
						return sconn.userProtocol[i];
					if (dport == Convert.ToDouble(sconn.userPort[i]))
						return sconn.userProtocol[i];
				}

			return "TCP";
		}

		/// <summary>
		/// Converts the payload from position 108 on to ASCII. When it starts with three digits,
		/// those digits and the following character are dropped, so "226 Done" becomes "Done". Any
		/// exception gives null.
		/// </summary>
		private String decodeDescription_FTP(String sHex, int offset, int vistawireless)
		{
			try
			{
				String s = convertToASCII(sHex.Substring(108 + offset + vistawireless, sHex.Length - (108 + offset + vistawireless)).ToUpper());
				int c = 0;

				if (int.TryParse(s.Substring(0, 3), out c))
					s = s.Remove(0, 4);

				return s;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Compares the four characters converted from position 108 with RETR, SIZE and USER.
		/// </summary>
		private Boolean isFTPcommand(String sHex, int offset, int vistawireless)
		{
			Boolean isCommand = false;

			switch (convertToASCII(sHex.Substring(108 + offset + vistawireless, 8).ToUpper()))
			{
				case "RETR": isCommand = true; break;
				case "SIZE": isCommand = true; break;
				case "USER": isCommand = true; break;
				default: isCommand = false; break;
			}

			return isCommand;
		}

		/// <summary>
		/// Decides direction by port. Destination 80, 8000-8999, or a user port mapped to HTTP
		/// means request; the same test on the source port means response; the request test wins
		/// when both hold. Requests are described by method and path, responses by their status
		/// line, and other frames are marked as continuations.
		/// </summary>
		private String decodeDescription_HTTP(Int32 sport, Int32 dport, String sHex, int offset, int vistawireless)
		{
			Boolean request = false;
			Boolean response = false;

			if (dport == 80) request = true;
			else if (dport >= 8000 && dport < 9000) request = true;

			if (sconn.userPort != null)
				for (int i = 0; i <= sconn.userPort.GetUpperBound(0); i++)
				{
					if (sconn.userProtocol[i] == "HTTP")
					{
						if (dport == Convert.ToDouble(sconn.userPort[i])) request = true;
						else if (sport == Convert.ToDouble(sconn.userPort[i])) response = true;
					}
				}

			if (sport == 80) response = true;
			else if (sport >= 8000 && sport < 9000) response = true;

			if (request)
			{
				bool isMethod = false;

				// Each method is compared only when the frame is long enough for it, so short
				// frames cannot throw in these checks.
				if (sHex.Length >= 108 + offset + vistawireless + 6)
				{
					if (sHex.Substring(108 + offset + vistawireless, 6).ToUpper() == "474554") isMethod = true; //get
					if (sHex.Substring(108 + offset + vistawireless, 6).ToUpper() == "505554") isMethod = true; //put
				}

				if (sHex.Length >= 108 + offset + vistawireless + 8)
				{
					if (sHex.Substring(108 + offset + vistawireless, 8).ToUpper() == "504F5354") isMethod = true; //post
					if (sHex.Substring(108 + offset + vistawireless, 8).ToUpper() == "48454144") isMethod = true; //head
					if (sHex.Substring(108 + offset + vistawireless, 8).ToUpper() == "4C494E4B") isMethod = true; //link
				}

				if (sHex.Length >= 108 + offset + vistawireless + 12)
				{
					if (sHex.Substring(108 + offset + vistawireless, 12).ToUpper() == "44454C455445") isMethod = true; //delete
					if (sHex.Substring(108 + offset + vistawireless, 12).ToUpper() == "554E4C494E4B") isMethod = true; //unlink
					if (sHex.Substring(108 + offset + vistawireless, 12).ToUpper() == "534541524348") isMethod = true; //search
				}

				if (sHex.Length >= 108 + offset + vistawireless + 14)
				{
					if (sHex.Substring(108 + offset + vistawireless, 14).ToUpper() == "434845434B494E") isMethod = true; //checkin
				}

				if (sHex.Length >= 108 + offset + vistawireless + 16)
				{
					if (sHex.Substring(108 + offset + vistawireless, 16).ToUpper() == "434845434B4F5554") isMethod = true; //checkout
				}

				if (sHex.Length >= 108 + offset + vistawireless + 18)
				{
					if (sHex.Substring(108 + offset + vistawireless, 18).ToUpper() == "53504143454A554D50") isMethod = true; //spacejump
				}

				if (sHex.Length >= 108 + offset + vistawireless + 20)
				{
					if (sHex.Substring(108 + offset + vistawireless, 20).ToUpper() == "53484F574D4554484F44") isMethod = true; //showmethod
					if (sHex.Substring(108 + offset + vistawireless, 20).ToUpper() == "54455854534541524348") isMethod = true; //textsearch
				}

				// Frames of fewer than 114 hex characters are reported as errors. The check runs
				// after the method tests and ignores the position shifts.
				if (sHex.Length < 114) return "Error Processing Frame";

				if (isMethod)
				{
					// The method and path are joined with no space: "GET /a.html HTTP/1.1" gives
					// "GET/a.html".
					string s = sHex.Remove(0, 108 + offset + vistawireless);
					s = decodeHexToAscii(s);
					string[] sTemp = s.Split(' ');
					return sTemp[0] + sTemp[1];
				}
				else return "HTTP: Client Request Continue";
			}
			else if (response)
			{
				if (sHex.Length >= 108 + offset + vistawireless + 8)
				{
					if (sHex.Substring(108 + offset + vistawireless, 8).ToUpper() == "48545450") //http
					{
						// The status line is cut at its first CR: "HTTP/1.1 200 OK\r\n..." gives
						// "RESPONSE: HTTP/1.1 200 OK".
						String s = sHex.Remove(0, 108 + offset + vistawireless);
						s = decodeHexToAscii(s);
						string[] sTemp = s.Split((char)13);
						s = sTemp[0];
						return "RESPONSE: " + s;
					}
					else return "HTTP: Server Response Continue";
				}
				else return "HTTP: Server Response Continue";
			}
			else return "";
		}

		/// <summary>
		/// Builds "COMMAND : CLASS : ERROR : TID" from fixed bytes at positions 124, 126, 132 and
		/// 152. Any code without a case stays as its hex characters. The frame must reach position
		/// 156, or Substring throws out of addFrame.
		/// </summary>
		private String decodeDescription_SMB(String sHex, int offset, int vistawireless)
		{
			String sComd = sHex.Substring(124 + offset + vistawireless, 2).ToUpper();
			switch (sComd)
			{
				case "00": sComd = "Create Directory".ToUpper(); break;
				case "01": sComd = "Delete Directory".ToUpper(); break;
				case "02": sComd = "Open File".ToUpper(); break;
				case "03": sComd = "Create File".ToUpper(); break;
				case "04": sComd = "Close File".ToUpper(); break;
				case "05": sComd = "Commit All Files".ToUpper(); break;
				case "06": sComd = "Delete File".ToUpper(); break;
				case "07": sComd = "Rename File".ToUpper(); break;
				case "08": sComd = "Get File Attribute".ToUpper(); break;
				case "09": sComd = "Set File Attribute".ToUpper(); break;
				case "0A": sComd = "Read Byte Block".ToUpper(); break;
				case "0B": sComd = "Write Byte Block".ToUpper(); break;
				case "0C": sComd = "Lock Byte Block".ToUpper(); break;
				case "0D": sComd = "Unock Byte Block".ToUpper(); break;
				case "0F": sComd = "Create New File".ToUpper(); break;
				case "10": sComd = "Check Directory".ToUpper(); break;
				case "11": sComd = "End Of Process".ToUpper(); break;
				case "12": sComd = "LSEEK".ToUpper(); break;
				case "13": sComd = "Lock Then Read Data".ToUpper(); break;
				case "14": sComd = "Write Then Unlock Data".ToUpper(); break;
				case "1A": sComd = "Read Block Raw".ToUpper(); break;
				case "1D": sComd = "Write Block Raw".ToUpper(); break;
				case "70": sComd = "Start Connection".ToUpper(); break;
				case "71": sComd = "End Connection".ToUpper(); break;
				case "72": sComd = "Verify Dialect".ToUpper(); break;
				case "80": sComd = "Get Disk Attributes".ToUpper(); break;
				case "81": sComd = "Search Multiple Files".ToUpper(); break;
				case "C0": sComd = "Create Spool File".ToUpper(); break;
				case "C1": sComd = "Spool Byte Block".ToUpper(); break;
				case "1B": sComd = "Read Block Multiplexed".ToUpper(); break;
				case "1C": sComd = "Read Block (Secondary Response)".ToUpper(); break;
				case "1E": sComd = "Write Block Multiplexed".ToUpper(); break;
				case "1F": sComd = "Write Block (Secondary Response)".ToUpper(); break;
				case "20": sComd = "Write Complete Response".ToUpper(); break;
				case "22": sComd = "Set File Attributes Expanded".ToUpper(); break;
				case "23": sComd = "Get File Attributes Expanded".ToUpper(); break;
				case "24": sComd = "Lock/Unlock Byte Ranges and X".ToUpper(); break;
				case "25": sComd = "Transaction (Name, Bytes In/Out)".ToUpper(); break;
				case "26": sComd = "Transaction (Secondary Request/Response)".ToUpper(); break;
				case "27": sComd = "Passes The IOCTL To The Server".ToUpper(); break;
				case "28": sComd = "IOCTL (Secondary Request/Response)".ToUpper(); break;
				case "29": sComd = "Copy".ToUpper(); break;
				case "2A": sComd = "Move".ToUpper(); break;
				case "2B": sComd = "Echo".ToUpper(); break;
				case "2C": sComd = "Write and Close".ToUpper(); break;
				case "2D": sComd = "Open and X".ToUpper(); break;
				case "2E": sComd = "Read and X".ToUpper(); break;
				case "2F": sComd = "Write and X".ToUpper(); break;
				case "73": sComd = "Session Set Up and X (Including User Logon)".ToUpper(); break;
				case "75": sComd = "Tree Connect and X".ToUpper(); break;
				case "82": sComd = "Find First".ToUpper(); break;
				case "83": sComd = "Find Unique".ToUpper(); break;
				case "84": sComd = "Find Close".ToUpper(); break;
				case "FE": sComd = "Invalid Command".ToUpper(); break;
			}

			String sRcls = sHex.Substring(126 + offset + vistawireless, 2).ToUpper();
			String sError = sHex.Substring(132 + offset + vistawireless, 2).ToUpper();
			// Only class "00" (SUCCESS) and class "02" (ERROR) are named, each with its own error
			// table; other classes keep their hex digits.
			switch (sRcls)
			{
				case "00":
					switch (sHex.Substring(132 + offset + vistawireless, 2).ToUpper())
					{
						case "54": sError = "The Message Was Buffered"; break;
						case "55": sError = "The Message Was Logged"; break;
						case "56": sError = "The Message Was Displayed"; break;
					}
					sRcls = "SUCCESS";
					break;
				case "02":
					switch (sHex.Substring(132 + offset + vistawireless, 2).ToUpper())
					{
						case "01": sError = "Non-specific Error Code"; break;
						case "02": sError = "Bad Password"; break;
						case "03": sError = "Reserved"; break;
					}
					sRcls = "ERROR";
					break;
			}

			String sTid = sHex.Substring(152 + offset + vistawireless, 4).ToUpper();
			return sComd + " : " + sRcls + " : " + sError + " : " + sTid;
		}

		/// <summary>
		/// The byte at position 108 picks the packet kind. Queries and RPC calls are replaced by
		/// their decoded text, server responses by the name of the token at position 124, and other
		/// kinds keep the label set in the switch.
		/// </summary>
		private String decodeDescription_MSSQL(String sHex, int offset, int vistawireless)
		{
			String sPacket = sHex.Substring(108 + offset + vistawireless, 2).ToUpper();
			int iPacketType = 0;

			switch (sPacket)
			{
				case "01": sPacket = "SQL Query".ToUpper(); iPacketType = 1; break;
				case "0F": sPacket = "SQL Query".ToUpper(); iPacketType = 1; break;
				case "02": sPacket = "Client Login Request".ToUpper(); break;
				case "10": sPacket = "Client Login Request".ToUpper(); break;
				case "12": sPacket = "Client Login Request".ToUpper(); break;
				case "03": sPacket = "RPC Query".ToUpper(); iPacketType = 2; break;
				case "04": sPacket = "Response from Server".ToUpper(); iPacketType = 3; break;
				default: sPacket = "Data".ToUpper(); break;
			}

			if (iPacketType == 1)
			{
				// Query text runs from position 124 to the end; decodeHexToAsciiSQL drops
				// non-printable bytes, and single quotes are doubled.
				String s = sHex.Remove(0, 124 + offset + vistawireless);
				s = decodeHexToAsciiSQL(s);
				s = s.Replace("'", "''");
				sPacket = s.Trim();
			}
			else if (iPacketType == 2)
			{
				// The byte at position 124 gives a length, multiplied by 4 to count hex characters
				// and capped at what follows the length byte. Example: "0A" reads 40 hex
				// characters, 20 bytes, after the length byte.
				UInt32 Lens = 0;
				String Lent = "";
				String Lenb = sHex.Remove(0, 124 + offset + vistawireless);
				Lent = Lenb.Substring(0, 2);
				Lens = Convert.ToUInt32(Lent, 16);
				Lens = Lens * 4;
				if (Lens > (Convert.ToUInt32(Lenb.Length) - 2))
					Lens = (Convert.ToUInt32(Lenb.Length) - 2);
				Lenb = Lenb.Substring(2, Convert.ToInt16(Lens));
				Lenb = decodeHexToAsciiSQL(Lenb);
				Lenb = Lenb.Replace("'", "''");
				sPacket = Lenb.Trim();
			}
			else if (iPacketType == 3)
			{
				String strTemp1 = sHex.Remove(0, 124 + offset + vistawireless);
				String secTemp1 = strTemp1.Substring(0, 2);
				switch (secTemp1.ToUpper())
				{
					case "33": sPacket = "Language Pack"; break;
					case "71": sPacket = "Logout"; break;
					case "79": sPacket = "Return Status"; break;
					case "7C": sPacket = "Process ID"; break;
					case "81": sPacket = "7.0 Result"; break;
					case "A0": sPacket = "Column Name"; break;
					case "A1": sPacket = "Column Info --- Row Result"; break;
					case "A4": sPacket = "Table Names"; break;
					case "A5": sPacket = "Column Info"; break;
					case "A7": sPacket = "Unknown"; break;
					case "A8": sPacket = "Column Info -- Compute Result"; break;
					case "A9": sPacket = "Orders By"; break;
					case "AA": sPacket = "Error Message"; break;
					case "AB": sPacket = "Non-error Message"; break;
					case "AC": sPacket = "Output Parameters"; break;
					case "AD": sPacket = "Login Acknowledgements"; break;
					case "AE": sPacket = "Controls"; break;
					case "D1": sPacket = "Data -- Row Result"; break;
					case "D3": sPacket = "Data -- Compute Result"; break;
					case "D7": sPacket = "Parameter Packets"; break;
					case "E2": sPacket = "Capability Packets"; break;
					case "E3": sPacket = "Environment Change"; break;
					case "E5": sPacket = "Extended Error Message"; break;
					case "E6": sPacket = "DBRPC"; break;
					case "EC": sPacket = "Parameter Format Packets"; break;
					case "EE": sPacket = "Result Set"; break;
					case "FD": sPacket = "Result Set Done"; break;
					case "FE": sPacket = "Process Done"; break;
					case "FF": sPacket = "Done Inside Process"; break;
				}
			}
			return sPacket;
		}

		/// <summary>
		/// Matches the first four payload bytes against four prefixes; anything else is returned as
		/// those eight hex characters.
		/// </summary>
		private String decodeDescription_POP3(String sHex, int offset, int vistawireless)
		{
			String sReqRes = sHex.Substring(108 + offset + vistawireless, 8).ToUpper();
			switch (sReqRes)
			{
				case "2B4F4B20": sReqRes = "Response: OK"; break;
				case "41555448": sReqRes = "Authentication Request"; break;
				case "55534552": sReqRes = "Mailbox Login"; break;
				case "50415353": sReqRes = "Password Entry"; break;
			}
			return sReqRes;
		}

		/// <summary>
		/// The three bytes at position 112 choose the packet kind. Queries and database selections
		/// get their text from position 118, with the last four bytes dropped, and the other
		/// recognized kinds get fixed labels. Unrecognized kinds return the six hex characters.
		/// </summary>
		private String decodeDescription_MYSQL(String sHex, int offset, int vistawireless)
		{
			String sPacket = sHex.Substring(112 + offset + vistawireless, 6).ToUpper();
			int iPacketType = 0;

			switch (sPacket)
			{
				case "000003": sPacket = "SQL Query".ToUpper(); iPacketType = 1; break;
				case "000002": sPacket = "Initialize Database".ToUpper(); iPacketType = 2; break;
				case "000001": sPacket = "Quit".ToUpper(); iPacketType = 3; break;
				case "00000A": sPacket = "Server Greeting Protocol".ToUpper(); iPacketType = 4; break;
				case "00018D": sPacket = "Login Request".ToUpper(); iPacketType = 5; break;
				case "000185": sPacket = "Login Request".ToUpper(); iPacketType = 5; break;
				case "0001FF": sPacket = "Response Error".ToUpper(); iPacketType = 6; break;
				case "0002FF": sPacket = "Response Error".ToUpper(); iPacketType = 6; break;
			}

			if (iPacketType == 1)
			{
				String s = sHex.Remove(0, 118 + offset + vistawireless);
				s = s.Remove(s.Length - 8, 8);
				s = decodeHexToAsciiSQL(s);
				s = s.Replace("'", "''");
				sPacket = "Query: " + s.Trim();
			}
			if (iPacketType == 2)
			{
				String s = sHex.Remove(0, 118 + offset + vistawireless);
				s = s.Remove(s.Length - 8, 8);
				s = decodeHexToAsciiSQL(s);
				s = s.Replace("'", "''");
				sPacket = "Initialize Database: " + s.Trim();
			}
			if (iPacketType == 3) sPacket = "Quit";
			if (iPacketType == 4) sPacket = "Server Greeting Protocol";
			if (iPacketType == 5) sPacket = "Login Request";
			if (iPacketType == 6) sPacket = "Error";
			else if (iPacketType == 22)
			{
				UInt32 Lens = 0;
				String Lent = "";
				String Lenb = sHex.Remove(0, 124 + offset + vistawireless);
				Lent = Lenb.Substring(0, 2);
				Lens = Convert.ToUInt32(Lent, 16);
				Lens = Lens * 4;
				if (Lens > (Convert.ToUInt32(Lenb.Length) - 2))
					Lens = (Convert.ToUInt32(Lenb.Length) - 2);
				Lenb = Lenb.Substring(2, Convert.ToInt16(Lens));
				Lenb = decodeHexToAsciiSQL(Lenb);
				Lenb = Lenb.Replace("'", "''");
				sPacket = Lenb.Trim();
			}
			else if (iPacketType == 33)
			{
				String strTemp1 = sHex.Remove(0, 124 + offset + vistawireless);
				String secTemp1 = strTemp1.Substring(0, 2);
				switch (secTemp1.ToUpper())
				{
					case "33": sPacket = "Language Pack"; break;
					case "71": sPacket = "Logout"; break;
					case "79": sPacket = "Return Status"; break;
					case "7C": sPacket = "Process ID"; break;
					case "81": sPacket = "7.0 Result"; break;
					case "A0": sPacket = "Column Name"; break;
					case "A1": sPacket = "Column Info --- Row Result"; break;
					case "A4": sPacket = "Table Names"; break;
					case "A5": sPacket = "Column Info"; break;
					case "A7": sPacket = "Unknown"; break;
					case "A8": sPacket = "Column Info -- Compute Result"; break;
					case "A9": sPacket = "Orders By"; break;
					case "AA": sPacket = "Error Message"; break;
					case "AB": sPacket = "Non-error Message"; break;
					case "AC": sPacket = "Output Parameters"; break;
					case "AD": sPacket = "Login Acknowledgements"; break;
					case "AE": sPacket = "Controls"; break;
					case "D1": sPacket = "Data -- Row Result"; break;
					case "D3": sPacket = "Data -- Compute Result"; break;
					case "D7": sPacket = "Parameter Packets"; break;
					case "E2": sPacket = "Capability Packets"; break;
					case "E3": sPacket = "Environment Change"; break;
					case "E5": sPacket = "Extended Error Message"; break;
					case "E6": sPacket = "DBRPC"; break;
					case "EC": sPacket = "Parameter Format Packets"; break;
					case "EE": sPacket = "Result Set"; break;
					case "FD": sPacket = "Result Set Done"; break;
					case "FE": sPacket = "Process Done"; break;
					case "FF": sPacket = "Done Inside Process"; break;
				}
			}
			return sPacket;
		}

		/// <summary>
		/// Needs sconn.licenseEnterprise or sconn.licenseOracle, otherwise it returns a fixed
		/// notice. OracleOffset1 and OracleOffset2 come from the last code decodeTCPProtocol
		/// recognized, so descriptions depend on frames decoded before this one.
		/// </summary>
		private String decodeDescription_ORACLE(String sHex, int offset, int vistawireless)
		{
			if (!sconn.licenseEnterprise && !sconn.licenseOracle)
				return "Purchase DrareDor Enterprise or Oracle Decode Add-on";

			String sPacket = sHex.Substring(sconn.OracleOffset1 + offset + vistawireless, 2).ToUpper();
			int iPacketType = 0;

			switch (sPacket.ToUpper())
			{
				case "05": return ("Redirect: Port " + convertToASCII(sHex.Substring(sconn.OracleOffset2 + offset + vistawireless, 8)));
			}

			// Otherwise the packet type byte at position 116 names the packet. Accept and Data
			// packets are refined by the byte at 128 and, for client requests, by the byte at 130.
			sPacket = sHex.Substring(116 + offset + vistawireless, 2).ToUpper();

			switch (sPacket.ToUpper())
			{
				case "01": sPacket = "Connect".ToUpper(); break;
				case "02": sPacket = "Accept".ToUpper(); iPacketType = 1; break;
				case "03": sPacket = "Acknowledgement".ToUpper(); break;
				case "04": sPacket = "Refuse".ToUpper(); break;
				case "06": sPacket = "Data".ToUpper(); iPacketType = 1; break;
				case "07": sPacket = "Null".ToUpper(); iPacketType = 3; break;
				case "09": sPacket = "Abort".ToUpper(); break;
				case "0B": sPacket = "Resend".ToUpper(); break;
				case "0C": sPacket = "Marker".ToUpper(); break;
				case "0D": sPacket = "Attention".ToUpper(); break;
				case "0E": sPacket = "Control".ToUpper(); break;
				case "13": sPacket = "Max".ToUpper(); break;
				default: sPacket = "Unknown".ToUpper(); break;
			}

			if (iPacketType == 1)
			{
				if (sHex.Length >= 130)
				{
					String strTemp1 = sHex.Remove(0, 128 + offset + vistawireless); //68
					String secTemp1 = strTemp1.Substring(0, 2);
					switch (secTemp1.ToUpper())
					{
						case "01": sPacket = "Set Station Protocol"; break;
						case "02": sPacket = "Set Datatype Representations"; break;
						case "03": sPacket = "Client Request"; break;
						case "04": sPacket = "Error Return Status"; break;
						case "06": sPacket = "Row Transfer Header"; break;
						case "07": sPacket = "Row Transfer Data Follows"; break;
						case "08": sPacket = "Return OPI Parameter"; break;
						case "09": sPacket = "Oracle Done / Continue"; break;
						case "0B": sPacket = "Sending I/O VEC Only For Fast UPI"; break;
					}
				}
				if (sPacket == "Client Request")
				{
					String strTemp1 = sHex.Remove(0, 130 + offset + vistawireless); //70
					String secTemp1 = strTemp1.Substring(0, 2);
					switch (secTemp1.ToUpper())
					{
						case "47": sPacket = "Fast UPI Call to opial7"; break;
						case "2B": sPacket = "Describe Array"; break;
						case "05": sPacket = "Fetch Row"; break;
						case "52": sPacket = "1st Half Of Login"; break;
						case "51": sPacket = "2nd Half of Login"; break;
						case "3B": sPacket = "Get Oracle Version Date String"; break;
						case "02": sPacket = "Open Cursor"; break;
						case "27": sPacket = "Parse and Execute"; break;
						case "08": sPacket = "Close Cursor"; break;
						case "03":
							// SQL text starts at position 156. Repeated spaces collapse to one,
							// and text over 50 characters is cut and ended with " ...".
							String s = sHex.Remove(0, 156 + offset + vistawireless); //98
							s = convertToASCII(s);
							while (s.Contains("  "))
								s = s.Replace("  ", " ");
							if (s.Length > 50)
								sPacket = "SQL: " + s.Substring(0, 50) + " ...";
							if (s.Length <= 50)
								sPacket = "SQL: " + s;
							break;
						case "3E": sPacket = "Bundled Execution Call"; break;
						case "09": sPacket = "Logoff From Database"; break;
						case "0E": sPacket = "Commit"; break;
					}
				}
			}

			return sPacket;
		}

		/// <summary>
		/// The type byte at position 68 and the code byte at 70 name the message, and echo messages
		/// include both addresses. Frames shorter than position 72 give a size error.
		/// </summary>
		private String decodeProtocol_ICMP(String sHex, int offset, int vistawireless, String sourceIP, String destinationIP)
		{
			if (sHex.Length >= 72 + offset + vistawireless)
			{
				String s = sHex.Substring(68 + offset + vistawireless, 2).ToUpper();
				if (s == "00") return "Echo Reply: " + sourceIP + " -> " + destinationIP;
				else if (s == "03")
				{
					String s1 = sHex.Substring(70 + offset + vistawireless, 2).ToUpper();
					if (s1 == "00") return "Destination Unreachable (Net)";
					else if (s1 == "01") return "Destination Unreachable (Host)";
					else if (s1 == "02") return "Destination Unreachable (Protocol)";
					else if (s1 == "03") return "Destination Unreachable (Port)";
					else if (s1 == "04") return "Destination Unreachable (Fragmentation)";
					else if (s1 == "05") return "Destination Unreachable (Source Route)";
					else return "Destination Unreachable";
				}
				else if (s == "04") return "Source Quench";
				else if (s == "05")
				{
					String s1 = sHex.Substring(70 + offset + vistawireless, 2).ToUpper();
					if (s1 == "00") return "Redirect Datagrams (Network)";
					else if (s1 == "01") return "Redirect Datagrams (Host)";
					else if (s1 == "02") return "Redirect Datagrams (Type of Service and Network)";
					else if (s1 == "03") return "Redirect Datagrams (Type of Service and Host)";
					else return "Redirect";
				}
				else if (s == "08") return "Echo: " + sourceIP + " -> " + destinationIP;
				else if (s == "0B")
				{
					String s1 = sHex.Substring(70 + offset + vistawireless, 2).ToUpper();
					if (s1 == "00") return "Time Exceeded (Time To Live In Transit)";
					else if (s1 == "01") return "Time Exceeded (Fragment Reassembly)";
					else return "Time Exceeded";
				}
				else if (s == "0C") return "Parameter Problem";
				else if (s == "0D") return "Timestamp";
				else if (s == "0E") return "Timestamp Reply";
				else if (s == "0F") return "Information Request";
				else if (s == "10") return "Information Reply";
				else return "Error: Invalid Message Type";
			}
			else return "Error: Invalid Frame Size";
		}

		/// <summary>
		/// Returns the set flags as names separated by "; ". Example: a flag byte of 0x12 gives
		/// "Acknowledgement; Synchronize".
		/// </summary>
		private String decodeDescription_TCP(String sHex, int offset, int vistawireless)
		{
			// The mask keeps the six low flag bits (ECN bits above them aside) and PadLeft(6) keeps
			// them in order. The bits are read left to right as urgent, ack, push, reset, syn and fin.
			Byte i = Byte.Parse(sHex.Substring(94 + offset + vistawireless, 2).ToUpper(), System.Globalization.NumberStyles.HexNumber);
			String strBin = System.Convert.ToString(i & 0x3F, 2).PadLeft(6, '0');
			String s = "";


			if (Convert.ToInt16(strBin.Substring(0, 1)) > 0) s = "Urgent Data; ";
			if (Convert.ToInt16(strBin.Substring(1, 1)) > 0) s += "Acknowledgement; ";
			if (Convert.ToInt16(strBin.Substring(2, 1)) > 0) s += "Push Function; ";
			if (Convert.ToInt16(strBin.Substring(3, 1)) > 0) s += "Reset; ";
			if (Convert.ToInt16(strBin.Substring(4, 1)) > 0) s += "Synchronize; ";
			if (Convert.ToInt16(strBin.Substring(5, 1)) > 0) s += "Fin - No More Data; ";

			// s stays empty when no flag bit is set.
			s = s.Trim();
			s = s.TrimEnd(';');

			return s;

		}

		/// <summary>
		/// Like convertToASCII, but each non-printable byte becomes '.', so positions in the text
		/// still match byte positions. It has no catch, so bad hex throws to the caller.
		/// </summary>
		public String decodeHexToAscii(String sHex)
		{
			StringBuilder sb = new StringBuilder();
			sHex.Trim();
			Int32 max = sHex.Length;
			byte b = 0;

			for (int i = 0; i < max; i += 2)
			{
				b = Convert.ToByte(sHex.Substring(i, 2), 16);

				if (b == 9 || b == 10 || b == 13 || (b >= 32 && b <= 126))
					sb.Append((char)b);
				else sb.Append('.');
			}

			return sb.ToString();
		}

		/// <summary>
		/// Like decodeHexToAscii, but non-printable bytes are dropped, so zero bytes between
		/// characters vanish from query text. Bad hex throws.
		/// </summary>
		private String decodeHexToAsciiSQL(String sHex)
		{
			StringBuilder sb = new StringBuilder();
			sHex.Trim();
			Int32 max = sHex.Length;
			byte b = 0;

			for (int i = 0; i < max; i += 2)
			{
				b = Convert.ToByte(sHex.Substring(i, 2), 16);

				if (b == 9 || b == 10 || b == 13 || (b >= 32 && b <= 126))
					sb.Append((char)b);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Counts frames by protocol name, for the two addresses in either direction when segment
		/// is true or for the whole table otherwise. It returns the names tied for the highest
		/// count, separated by spaces. Example: HTTP 5, TCP 5 and nothing else gives "HTTP TCP";
		/// with no frames, every name ties at 0.
		/// </summary>
		private String Protocol(string filename, bool segment, String ip1, String ip2)
		{
			try
			{
				// Index i counts the name getProtocolName(i) returns, so the two switch lists must
				// stay in the same order. The loops stop before the last array element, so only
				// indices 0-28 are used.
				int[] protocolCounts = new int[30]; // counts 
				for (int x = 0; x < protocolCounts.GetUpperBound(0); x++) protocolCounts[x] = 0;
				string FilterExp = "";
				if (segment)
				{
					FilterExp = "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 +
						"') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 +
						"'))";
				}
				using (DataView frameVW = new DataView(sconn.ds.Tables[filename +
					"_frames"], FilterExp, "protocol",
						System.Data.DataViewRowState.CurrentRows))
				{
					foreach (DataRowView row in frameVW)
					{
						switch (row["protocol"].ToString())
						{
							case "AQT": protocolCounts[0] = protocolCounts[0] + 1; break;
							case "DHCP": protocolCounts[1] = protocolCounts[1] + 1; break;
							case "ESP": protocolCounts[2] = protocolCounts[2] + 1; break;
							case "FTP": protocolCounts[3] = protocolCounts[3] + 1; break;
							case "HTTP": protocolCounts[4] = protocolCounts[4] + 1; break;
							case "HTTPS": protocolCounts[5] = protocolCounts[5] + 1; break;
							case "ICMP": protocolCounts[6] = protocolCounts[6] + 1; break;
							case "IMAP": protocolCounts[7] = protocolCounts[7] + 1; break;
							case "IMAPSSL": protocolCounts[8] = protocolCounts[8] + 1; break;
							case "IP": protocolCounts[9] = protocolCounts[9] + 1; break;
							case "LDAP": protocolCounts[10] = protocolCounts[10] + 1; break;
							case "LDAPSSL": protocolCounts[11] = protocolCounts[11] + 1; break;
							case "MSDS": protocolCounts[12] = protocolCounts[12] + 1; break;
							case "MSN": protocolCounts[13] = protocolCounts[13] + 1; break;
							case "MSSQL": protocolCounts[14] = protocolCounts[14] + 1; break;
							case "MYSQL": protocolCounts[15] = protocolCounts[15] + 1; break;
							case "NNTP": protocolCounts[16] = protocolCounts[16] + 1; break;
							case "ORACLE": protocolCounts[17] = protocolCounts[17] + 1; break;
							case "POP3": protocolCounts[18] = protocolCounts[18] + 1; break;
							case "POP3SSL": protocolCounts[19] = protocolCounts[19] + 1; break;
							case "SMB": protocolCounts[20] = protocolCounts[20] + 1; break;
							case "SMTP": protocolCounts[21] = protocolCounts[21] + 1; break;
							case "SSH": protocolCounts[22] = protocolCounts[22] + 1; break;
							case "TCP": protocolCounts[23] = protocolCounts[23] + 1; break;
							case "TS": protocolCounts[24] = protocolCounts[24] + 1; break;
							case "UDP": protocolCounts[25] = protocolCounts[25] + 1; break;
							case "WINSDB": protocolCounts[26] = protocolCounts[26] + 1; break;
							case "WINSDNS": protocolCounts[27] = protocolCounts[27] + 1; break;
							case "NETBIOS": protocolCounts[28] = protocolCounts[28] + 1; break;
						}
					}
				}
				int iMax = 0;
				string strPro = null;
				for (int i = 0; i < protocolCounts.GetUpperBound(0); i++)
				{
					// Names counted 0 are collected while the maximum is still 0 and are discarded
					// once a larger count appears.
					if (protocolCounts[i] == iMax) strPro = strPro + " " + getProtocolName(i);
					else if (protocolCounts[i] > iMax) { strPro = getProtocolName(i); iMax = protocolCounts[i]; }
				}
				return strPro;
			}
			catch { return "Error"; }
		}

		/// <summary>
		/// Inverse of the switch in Protocol; an index outside 0-28 gives "ERROR".
		/// </summary>
		private String getProtocolName(int protocolvalue)
		{
			switch (protocolvalue)
			{
				case 0: return "AQT";
				case 1: return "DHCP";
				case 2: return "ESP";
				case 3: return "FTP";
				case 4: return "HTTP";
				case 5: return "HTTPS";
				case 6: return "ICMP";
				case 7: return "IMAP";
				case 8: return "IMAPSSL";
				case 9: return "IP";
				case 10: return "LDAP";
				case 11: return "LDAPSSL";
				case 12: return "MSDS";
				case 13: return "MSN";
				case 14: return "MSSQL";
				case 15: return "MYSQL";
				case 16: return "NNTP";
				case 17: return "ORACLE";
				case 18: return "POP3";
				case 19: return "POP3SSL";
				case 20: return "SMB";
				case 21: return "SMTP";
				case 22: return "SSH";
				case 23: return "TCP";
				case 24: return "TS";
				case 25: return "UDP";
				case 26: return "WINSDB";
				case 27: return "WINSDNS";
				case 28: return "NETBIOS";
				default: return "ERROR";
			}
		}

		/// <summary>
		/// Snapshot of one payload frame taken by decodeObjects: its row position, sequence and
		/// acknowledgement numbers, size and start time, with the hash of its source address in
		/// _hashIP1. Being a struct, boxed copies in ArrayLists compare equal when all fields
		/// match, which decodeObjects relies on for Contains.
		/// </summary>
		internal struct FrameRowStats
		{
			public FrameRowStats(int fti, uint seq, uint ack, int size, int hashIP1, DateTime dtStart)
			{
				this._frameTableRowIndex = fti;
				this._frameSequence = seq;
				this._frameAcknowledgement = ack;
				this._frameSize = size;
				this._frameStart_time = dtStart;
				this._hashIP1 = hashIP1;
			}

			public int _frameTableRowIndex, _frameSize, _hashIP1;
			public uint _frameSequence, _frameAcknowledgement;
			public DateTime _frameStart_time;
		}

		/// <summary>
		/// sorts by sequence number and then by acknowledgement number 
		/// </summary>
		internal class DoubleSortList : List<KeyValuePair<int, FrameRowStats>>
		{
			/// <summary>
			/// Equal keys (frame numbers) compare as equal; otherwise items are ordered by
			/// sequence, then acknowledgement. Frames with the same sequence and acknowledgement
			/// but different keys compare as 0, so their relative order after List.Sort is not
			/// fixed.
			/// </summary>
			static Comparison<KeyValuePair<int, FrameRowStats>> s_seqAckComparison =
				delegate (KeyValuePair<int, FrameRowStats> item1, KeyValuePair<int, FrameRowStats> item2)
				{
					if (item1.Key == item2.Key)
						return 0;
					else if (item1.Value._frameSequence != item2.Value._frameSequence)
						return Comparer.Default.Compare(item1.Value._frameSequence, item2.Value._frameSequence);
					else
						return Comparer.Default.Compare(item1.Value._frameAcknowledgement, item2.Value._frameAcknowledgement);
				};

			/// <summary>
			/// Hides List.Sort() so that this comparison is always applied.
			/// </summary>
			public void Sort()
			{
				base.Sort(s_seqAckComparison);
			}

			/// <summary>
			/// Sorts the list in place before reading it, so calling ToArray also reorders the
			/// list.
			/// </summary>
			public int[] ToArray()
			{
				int[] RV = new int[Count];

				Sort();

				int i = 0;
				foreach (KeyValuePair<int, FrameRowStats> kvp in this)
					RV[i++] = kvp.Value._frameTableRowIndex;

				return RV;
			}
		}

		/// <summary>
		/// Adds a response frame to framesList unless that frame number is already there, then
		/// widens the object's size and time span. A different frame with the same sequence and
		/// acknowledgement is still added but raises objectStats._cErrors, which later marks the
		/// object as an error or retransmission. Example: frames 12 and 15, both with sequence 500
		/// and acknowledgement 80, give _cErrors 1 and both stay in the list.
		/// </summary>
		void AddFrameToObjectList(int iFrame, FrameRowStats respStats,
			DoubleSortList framesList, ref ObjectStats objectStats,
			int iDontMatchFrame,
			StringBuilder sbLog, String sMsg)
		{
			uint ack = respStats._frameAcknowledgement;
			uint seq = respStats._frameSequence;
			bool doNotReplace = true;
			foreach (KeyValuePair<int, FrameRowStats> kvp in framesList)
			{
				if (kvp.Key == iFrame)
				{
					doNotReplace = false;
					break;
				}

				if ((kvp.Value._frameSequence == seq) && kvp.Value._frameAcknowledgement == ack)
				{
					objectStats._cErrors++;
					break;
				}
			}

			if (doNotReplace)
			{
				framesList.Add(new KeyValuePair<int, FrameRowStats>(iFrame, respStats));
				objectStats._size += Convert.ToUInt32(respStats._frameSize);
				if (objectStats._dtStart > respStats._frameStart_time)
					objectStats._dtStart = respStats._frameStart_time;
				if (objectStats._dtEnd < respStats._frameStart_time)
					objectStats._dtEnd = respStats._frameStart_time;
			}
			else if (LOGSTATS)
			{
				// A repeat of iDontMatchFrame (the response itself or the lowest request frame) is
				// expected and is not logged.
				if (iFrame != iDontMatchFrame)
					sbLog.Append(sMsg).Append(iFrame).Append("),");
			}
		}
		#endregion
		/// <summary>
		/// Accumulates one object in decodeObjects. The int arrays hold frame-table row positions,
		/// not frame numbers; _size is in bytes, and _dtStart/_dtEnd span the earliest and latest
		/// accepted frame start times. It is passed by ref to AddFrameToObjectList because it is a
		/// struct.
		/// </summary>
		struct ObjectStats
		{
			public int[] _requestFrames;
			public int[] _responseFramesSeqMatchingRequestAck;
			public int[] _responseFramesAckMatchingFirstResponse;
			public int[] _responseFrames;
			public uint _size;
			public DateTime _dtStart;
			public DateTime _dtEnd;
			public ushort _cErrors;
		}
	}
}
