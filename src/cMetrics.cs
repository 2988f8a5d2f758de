/*
 * Computes summary metrics for a loaded capture from tables in the dataset held by the shared
 * Singleton. The tables are named by the filename argument plus the suffix _objects, _frames or
 * _segments. Each public query takes a filename and a segment: a null segment filters the whole
 * table, and any other value first reads the segment's ip1 and ip2 from the segments table and
 * restricts rows to traffic between that pair. A method then builds a DataView with a row filter
 * and sort, and returns its count or a total over one column. Each view is stored in the shared dv
 * field, replacing the one from the previous call, and methods with a try block return -1 on any
 * exception.
 */
using System;
using System.Windows;
using System.Data;
using System.Data.SqlClient;

// This class uses data from the connection pool (Singleton class) and displays
// metric outputs for DrareDor

namespace DrareDor
{
    /// <summary>
    /// Keeps two fields: sconn, the dataset handle, and dv, a view every query method overwrites,
    /// so dv only ever reflects the latest call. The empty constructor does no setup. Calls
    /// therefore depend on sconn.ds already holding the tables named from the filename argument.
    /// </summary>
    public class cMetrics
    {
        // define a singleton connection to the dataset (Singleton.cs)
        // by returning an instance of this singleton. "sconn" is the local name.
        // Used for simply displaying labels.

        Singleton sconn = Singleton.GetSingleton();

        // Set local connection for dataview
        DataView dv = new DataView();

        // Constructor

        public cMetrics()
        {
        }

        // look for request attempt but no response - based on Add IP

        public int Errors(string filename, string segment)
        {

            // A missing column, a value that cannot be converted, or a filter expression that
            // cannot be parsed is caught below and reported as -1.
            try
            {
                // Only null selects the whole capture; any other value, including an empty string,
                // goes through the segment lookup.
                if (segment == null)
                {
                // Counts object rows flagged with error = 1. The sort by request_frame orders the
                // view but does not change the count.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"], "error = 1", "request_frame", DataViewRowState.CurrentRows);
                }
                else
                {
                    // The segments view only supplies the two addresses and is disposed when the
                    // block ends. The objects view assigned to dv inside the block is a separate
                    // object and stays usable.
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        // If several segment rows match, the loop keeps the last one in ip1 order.
                        // If none match, ip1 and ip2 stay null and are concatenated as empty
                        // strings into the filter below.
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Matches the pair in either direction, so a request from ip1 to ip2 and
                        // one from ip2 to ip1 both count, provided error = 1.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "')) and (error = 1)", "request_frame", DataViewRowState.CurrentRows);
                    }

                }
                // Only rows in the CurrentRows state are counted, so rows marked deleted in the
                // table are not included.
                return dv.Count;
            }
            catch
            {
                // A real count is never negative, so callers can tell this -1 apart from a result
                // of zero.
                return -1;
            }

        }// end Errors

        // RoundTrips (requests and response)

        public int RoundTrips(string filename, string segment)
        {

            try
            {
                if (segment == null)
                {
                // An empty filter selects every current object row, so this is the number of
                // request objects in the whole capture.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"], "", "request_frame", DataViewRowState.CurrentRows);
                }
                else
                {
                    // Same segment lookup as in Errors, with the same last-row-wins and no-match
                    // behaviour.
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The same symmetric pair filter as Errors, without the error condition.
                        // For the same arguments, Errors therefore never exceeds RoundTrips.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }
                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }// end RoundTrips

        /// <summary>
        /// Combines two ratios into one percentage, each weighted by one half. The first is the
        /// share of frames that carry a payload. The second is the average payload per payload
        /// frame, measured against 1540 bytes.
        /// </summary>
        public decimal Efficiency(string filename, string segment)
        {

            try
            {
                // First pass: the payload frames give count, and their payload values are summed
                // into appsum.
                if (segment == null)
                {
                // The payload > 0 filter selects the same frames that ApplicationFrames counts for
                // a whole capture.
                dv = new DataView(sconn.ds.Tables[filename + "_frames"], "payload > 0", "frame", DataViewRowState.CurrentRows);
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The same pair filter as the object queries, but applied to the source_ip
                        // and destination_ip columns of the frames table, with payload > 0 added.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 + "')) and payload > 0", "frame", DataViewRowState.CurrentRows);
                    }

                }

                // count must be read here, because dv is replaced by the denominator view further
                // down.
                int count = dv.Count;
                int appsum = 0;

                // appsum is an int running total of the payload column over the payload frames
                // only.
                foreach (DataRowView drv in dv)
                {

                    appsum = appsum + Convert.ToInt32(drv["payload"]);
                }

                // now do denominator
                if (segment == null)
                {
                // Second pass: every frame in the capture, regardless of payload, gives count2.
                dv = new DataView(sconn.ds.Tables[filename + "_frames"]
                ,""
                , "frame"
                , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    // Repeats the segment lookup. The first view has already been read into count
                    // and appsum, so replacing dv here loses nothing.
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Same pair as the first pass but without the payload condition, so count
                        // never exceeds count2.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 + "'))", "frame", DataViewRowState.CurrentRows);
                    }

                }
                int count2 = dv.Count;

                // For a count of 10 payload frames, numerator is 15400.
                int numerator = 1540 * count;

                // divide count/count2,sumbytes/numerator add and/2 multiple by 100
                decimal result1 = Convert.ToDecimal(count) / Convert.ToDecimal(count2) * Convert.ToDecimal(0.5);
                // Example: count 10, count2 20 and appsum 7700 give result1 = 10/20*0.5 = 0.25 and
                // result2 = 7700/15400*0.5 = 0.25.
                decimal result2 = Convert.ToDecimal(appsum) / Convert.ToDecimal(numerator) * Convert.ToDecimal(0.5);
                decimal myeff = result1 + result2;
                // The sum 0.5 from the example becomes 50. If every frame carried exactly 1540
                // payload bytes, both halves would be 0.5 and the result would be 100.
                myeff = myeff * Convert.ToDecimal(100);
                // Rounded to one decimal place, so a sum of 0.33333 is returned as 33.3.
                myeff = Math.Round(myeff,1);

                return myeff;
            }
            catch
            {
                // No payload frames makes numerator zero, and no frames at all makes count2 zero.
                // Either division throws DivideByZeroException and ends here, so an empty capture
                // or segment also yields -1.
                return -1;
            }
        }

        // end Efficiency

        // compute duration in seconds from first to last frame

        public decimal Duration(string filename, string segment)
        {

            try
            {
                if (segment == null)
                {
                // All frames in frame order. The first row supplies the start time and the last
                // row supplies the end time.
                dv = new DataView(sconn.ds.Tables[filename + "_frames"]
                ,""
                , "frame"
                , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Same symmetric pair filter as TotalFrames, so the duration spans all
                        // traffic between the two addresses.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 + "'))", "frame", DataViewRowState.CurrentRows);
                    }

                }
                // DateTime.Now only seeds the two variables. With no rows the loop never runs,
                // both stay equal, and the result is 0.
                DateTime showtimestart = System.DateTime.Now;
                DateTime showtimeend = showtimestart;
                int count=0;
                // loop through frames to set start and end times
                foreach (DataRowView drv1 in dv)
                {
                    // With a single row, both conditions hold on the same pass, so start and end
                    // are the same time and the duration is 0.
                    if (count == 0)
                        showtimestart = Convert.ToDateTime(drv1["start_time"]);
                    // The end comes from the last row in frame order, not from the largest
                    // start_time. If an earlier frame carries a later time, the TimeSpan and the
                    // result are negative.
                    if (count == dv.Count - 1)
                        showtimeend = Convert.ToDateTime(drv1["start_time"]);

                    count=count+1;
                }

                // calculate the difference and return seconds

                TimeSpan ts = showtimeend.Subtract(showtimestart);

                // Example: 12.3456 seconds between first and last frame returns 12.35.
                // decimal.Round defaults to banker's rounding, so an exact midpoint goes to the
                // even digit.
                decimal datasec = decimal.Round(Convert.ToDecimal(ts.TotalSeconds),2);

                return datasec;
            }
            catch
            {
                // A start_time that Convert.ToDateTime cannot handle, or any failure while
                // building the view, returns -1.
                return -1;
            }



        }
        // end Duration

        // get total number of frames with payload

        public int ApplicationFrames(string filename, string segment)
        {

            try
            {
                if (segment == null)
                {
                // Frames with a positive payload. For the same arguments this is the count that
                // Efficiency uses for its first ratio.
                dv = new DataView(sconn.ds.Tables[filename + "_frames"]
                    , "payload > 0"
                    , "frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Both directions between the pair, limited to frames whose payload is
                        // above zero.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 + "')) and payload > 0", "frame", DataViewRowState.CurrentRows);
                    }

                }

                // For the same arguments, this never exceeds TotalFrames, because its filter adds
                // one condition to the same frame set.
                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end ApplicationFrames

        // get total number of frames

        public int TotalFrames(string filename, string segment)
        {

            try
            {
                if (segment == null)
                {
                // An empty filter counts every current frame row; this is the denominator
                // Efficiency uses.
                dv = new DataView(sconn.ds.Tables[filename + "_frames"]
                    , ""
                    , "frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Same pair filter without a payload condition, so both directions and
                        // empty frames are included.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 + "'))", "frame", DataViewRowState.CurrentRows);
                    }

                }
                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end TotalFrames

        // get total number of bytes in data relateed to ips

        public int TotalBytes(string filename, string segment)
        {

            try
            {
                if (segment == null)
                {
                // Whole-capture totals are not computed. A null segment returns -1 without reading
                // the dataset, the same value returned on errors.
                return -1;
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Frames in both directions between the pair contribute their size column
                        // to the total.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "((source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "') or (destination_ip = '" + ip1 + "' and source_ip = '" + ip2 + "'))", "frame", DataViewRowState.CurrentRows);

                        int count = 0;
                        foreach (DataRowView drv in dv)
                        {

                            // The sum is an int of frame sizes. If it exceeds int range, the checked
                            // sum throws and the catch returns -1.
                            count = checked(count + Convert.ToInt32(drv["size"]));
                        }
                        // Returned as a whole number of bytes, unlike BytesSent and BytesReceived,
                        // which divide by 1024 and round.
                        return count;
                    }
                }
            }
            catch
            {
                return -1;
            }

        }
        // end TotalBytes

        // get bytes sent data relateed to ips

        public decimal BytesSent(string filename, string segment)
        {

            try
            {
                if (segment == null)
                {
                // As in TotalBytes, a null segment returns -1 without running a query.
                return -1;
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Only frames from ip1 to ip2 count, so whichever address is stored as ip1
                        // in the segments row decides the direction.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "(source_ip = '" + ip1 + "' and destination_ip = '" + ip2 + "')", "frame", DataViewRowState.CurrentRows);
                        decimal count = 0;
                        foreach (DataRowView drv in dv)
                        {
                            // The total is kept as a decimal, so a large capture does not need the
                            // checked int sum used in TotalBytes.
                            count = count + Convert.ToDecimal(drv["size"]);
                        }
                        // Example: 3000 bytes sent gives 3000/1024 = 2.9296875, returned as 2.93.
                        return decimal.Round(count / 1024, 2);
                    }
                }
            }
            catch
            {
                return -1;
            }

        }
        // end BytesSent

        // get bytes received from data related to ips

        public decimal BytesReceived(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // A null segment returns -1 without running a query, as in BytesSent.
                return -1;
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The reverse of BytesSent: only frames from ip2 to ip1 are included.
                        dv = new DataView(sconn.ds.Tables[filename + "_frames"], "(source_ip = '" + ip2 + "' and destination_ip = '" + ip1 + "')", "frame", DataViewRowState.CurrentRows);
                        decimal count = 0;
                        foreach (DataRowView drv in dv)
                        {
                            count = count + Convert.ToDecimal(drv["size"]);
                        }
                        // Same conversion as BytesSent: for example, 2048 bytes received returns
                        // 2.00.
                        return decimal.Round(count / 1024, 2);
                    }
                }
            }
            catch
            {
                // new decimal(-1) has the same value as the -1 literal the other decimal methods
                // return.
                return new decimal(-1);
            }

        }
        // end BytesReceived

        // get number of smb calls

        public int SMBcalls(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // Only rows whose protocol equals 'SMB' are counted. The comparison follows the
                // table's CaseSensitive setting.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "protocol = 'SMB'"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The protocol condition is combined with the symmetric pair filter used
                        // by the other object queries.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "(protocol = 'SMB') and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end SMB

        // get number of sql calls

        public int SQLCalls(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // Three protocol names count as SQL calls. The segment branch lists them in a
                // different order, which gives the same set.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "(protocol = 'MSSQL' or protocol = 'ORACLE' or protocol = 'MYSQL')"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Adds the symmetric request_ip and response_ip pair condition to the
                        // three-protocol test.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "(protocol = 'MSSQL' or protocol = 'MYSQL' or protocol = 'ORACLE') and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end SQL

        // get number of web calls

        public int WEBCalls(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // HTTP and HTTPS rows are counted together. WebCached, WebDownloaded and
                // WebUnknown split this same set.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "(protocol = 'HTTP' or protocol = 'HTTPS')"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Both directions between the pair, limited to the two web protocols.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "(protocol = 'HTTP' or protocol = 'HTTPS') and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end WEBCall

        // get number of web calls which were cached

        public int WebCached(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // Here a cached response means size 0 with an error_code equal to the string
                // '304'.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "(protocol = 'HTTP' or protocol = 'HTTPS') and size = 0 and error_code = '304'"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The same cached test applied only to traffic between the segment's two
                        // addresses.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "(protocol = 'HTTP' or protocol = 'HTTPS') and size = 0 and error_code = '304' and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end WEBCached



        // Web Downloaded

        public int WebDownloaded(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // Any positive size counts as downloaded, whatever the error_code.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "(protocol = 'HTTP' or protocol = 'HTTPS') and size > 0"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // Both directions between the pair, web protocols only, size above zero.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "(protocol = 'HTTP' or protocol = 'HTTPS') and size > 0 and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end WebDownloaded

        // Web Unknown

        public int WebUnknown(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // Zero-size web responses whose code is anything but 304. With WebCached and
                // WebDownloaded, this splits the web rows by size and code.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "(protocol = 'HTTP' or protocol = 'HTTPS') and size = 0 and error_code <> '304'"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The same condition as the whole-capture branch, limited to the segment's
                        // address pair.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "(protocol = 'HTTP' or protocol = 'HTTPS') and size = 0 and error_code <> '304' and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end WebUnknown



        // Other

        public int OtherCalls(string filename, string segment)
        {
            try
            {
                if (segment == null)
                {
                // Counts rows whose protocol is none of the six names counted by SMBcalls,
                // SQLCalls and WEBCalls.
                dv = new DataView(sconn.ds.Tables[filename + "_objects"]
                    , "protocol <> 'MSSQL' and protocol <> 'MYSQL' and protocol <> 'ORACLE' and protocol <> 'SMB' and protocol <> 'HTTP' and protocol <> 'HTTPS'"
                    , "request_frame"
                    , DataViewRowState.CurrentRows
                );
                }
                else
                {
                    using (DataView dv2 = new DataView(sconn.ds.Tables[filename + "_segments"], "segment = '" + segment + "'", "ip1",DataViewRowState.CurrentRows))
                    {
                        string ip1 = null;
                        string ip2 = null;
                        foreach (DataRowView drv2 in dv2)
                        {
                            ip1 = drv2["ip1"].ToString();
                            ip2 = drv2["ip2"].ToString();
                        }
                        // The same six exclusions, combined with the symmetric pair filter for the
                        // segment.
                        dv = new DataView(sconn.ds.Tables[filename + "_objects"], "protocol <> 'MSSQL' and protocol <> 'MYSQL' and protocol <> 'ORACLE' and protocol <> 'SMB' and protocol <> 'HTTP' and protocol <> 'HTTPS' and ((request_ip = '" + ip1 + "' and response_ip = '" + ip2 + "') or (response_ip = '" + ip1 + "' and request_ip = '" + ip2 + "'))", "request_frame", DataViewRowState.CurrentRows);
                    }

                }

                return dv.Count;
            }
            catch
            {
                return -1;
            }

        }
        // end Other


        // Response Time

        public double ResponseTime()
        {

            double result = 0;
            return result;
        }
        // end ResponseTime


    }// end cMetrics Class
} // End Namespace
