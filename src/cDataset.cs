using System;
using System.Data;

namespace DrareDor
{
	/// <summary>
	/// Creates the empty tables that hold one capture in the shared DataSet. cDecode fills them
	/// by column name; the views bind them to grids and then name the grid columns by position,
	/// so the column order here is the order the views expect.
	/// </summary>
	internal class cDataset
	{
		// Singleton
		static Singleton sconn = Singleton.GetSingleton();

		public cDataset() { }

		/// <summary>
		/// Adds the tables filename + "_frames", "_segments", "_objects" and "_path".
		/// </summary>
		/// <param name="filename">the capture file name, without its folder</param>
		public void createTables(string filename)
		{
			//## Frames: one row per decoded frame (uDecode.configGrid order)
			DataTable dt = sconn.ds.Tables.Add(filename + "_frames");
			dt.Columns.Add("filename", typeof(string));
			dt.Columns.Add("frame", typeof(int));
			dt.Columns.Add("start_time", typeof(DateTime));
			dt.Columns.Add("end_time", typeof(DateTime));
			dt.Columns.Add("delay", typeof(ulong));
			dt.Columns.Add("size", typeof(int));
			dt.Columns.Add("payload", typeof(int));
			dt.Columns.Add("security", typeof(int));
			dt.Columns.Add("protocol", typeof(string));
			dt.Columns.Add("source_name", typeof(string));
			dt.Columns.Add("source_ip", typeof(string));
			dt.Columns.Add("source_port", typeof(int));
			dt.Columns.Add("destination_name", typeof(string));
			dt.Columns.Add("destination_ip", typeof(string));
			dt.Columns.Add("destination_port", typeof(int));
			dt.Columns.Add("sequence", typeof(uint));
			dt.Columns.Add("acknowledgement", typeof(uint));
			dt.Columns.Add("description", typeof(string));
			dt.Columns.Add("contentOffset", typeof(ulong));
			dt.Columns.Add("contentSize", typeof(uint));

			//## Segments: one row per host pair (uDashboard.plotSegments order)
			dt = sconn.ds.Tables.Add(filename + "_segments");
			dt.Columns.Add("filename", typeof(string));
			dt.Columns.Add("segment", typeof(string));
			dt.Columns.Add("protocol", typeof(string));
			dt.Columns.Add("errors", typeof(int));
			dt.Columns.Add("roundtrips", typeof(int));
			dt.Columns.Add("duration", typeof(double));
			dt.Columns.Add("size", typeof(double));
			dt.Columns.Add("throughput", typeof(double));
			dt.Columns.Add("start_time", typeof(DateTime));
			dt.Columns.Add("end_time", typeof(DateTime));
			dt.Columns.Add("frames", typeof(int));
			dt.Columns.Add("host1", typeof(string));
			dt.Columns.Add("ip1", typeof(string));
			dt.Columns.Add("host2", typeof(string));
			dt.Columns.Add("ip2", typeof(string));

			//## Objects: one row per request and its response (uAnalyze.configureGrid order)
			dt = sconn.ds.Tables.Add(filename + "_objects");
			dt.Columns.Add("filename", typeof(string));
			dt.Columns.Add("extension", typeof(string));
			dt.Columns.Add("object_name", typeof(string));
			dt.Columns.Add("error", typeof(int));
			dt.Columns.Add("error_code", typeof(string));
			dt.Columns.Add("error_desc", typeof(string));
			dt.Columns.Add("protocol", typeof(string));
			dt.Columns.Add("size", typeof(uint));
			dt.Columns.Add("throughput", typeof(double));
			dt.Columns.Add("duration_time", typeof(long));
			dt.Columns.Add("server_time", typeof(double));
			dt.Columns.Add("network_time", typeof(double));
			dt.Columns.Add("total_frames", typeof(int));
			dt.Columns.Add("request_frame", typeof(int));
			dt.Columns.Add("response_frame", typeof(int));
			dt.Columns.Add("request_start_time", typeof(DateTime));
			dt.Columns.Add("response_start_time", typeof(DateTime));
			dt.Columns.Add("response_end_time", typeof(DateTime));
			dt.Columns.Add("request_name", typeof(string));
			dt.Columns.Add("request_ip", typeof(string));
			dt.Columns.Add("request_port", typeof(int));
			dt.Columns.Add("response_name", typeof(string));
			dt.Columns.Add("response_ip", typeof(string));
			dt.Columns.Add("response_port", typeof(int));
			dt.Columns.Add("sequence", typeof(uint));
			dt.Columns.Add("acknowledgement", typeof(uint));

			//## Path: where GetFrameData rereads the frame bytes
			dt = sconn.ds.Tables.Add(filename + "_path");
			dt.Columns.Add("path", typeof(string));
		}
	}
}
