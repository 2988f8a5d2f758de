/*
 * Reads a binary packet capture file frame by frame. Open checks the file header, seeks to the
 * frame table and loads every frame offset into memory. Next then walks that table in order,
 * reading each frame record and its captured bytes and computing an arrival time. GetFrameData
 * later re-reads bytes at a stored offset, reopening the file by its saved path when no readable
 * reader or stream is left. The stream, reader, frame index and running timestamps are shared
 * instance state, so Open must succeed before Next, and the first call to Next fixes the base time
 * for all later frames.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DrareDor
{
  class cNetmon
  {
    #region Declarations
    const int iNetmon_2_x_magic = 0x55424D47;

    // netmon 2.x file header
    public class fileHeader
    {
      public UInt32 Signature;
      public byte BCDVerMinor;
      public byte BCDVerMajor;

      public UInt16 MacType;
    
      public SYSTEMTIME TimeStamp; // Netmon 2.x only

      public UInt32 FrameTableOffset;
      public UInt32 FrameTableLength;
      public UInt32 UserDataOffset;
      public UInt32 UserDataLength;
      public UInt32 CommentDataOffset;
      public UInt32 CommentDataLength;
      public UInt32 StatisticsOffset;
      public UInt32 StatisticsLength;
      public UInt32 NetworkInfoOffset;
      public UInt32 NetworkInfoLength;
      public UInt32 ConversationStatsOffset;
      public UInt32 ConversationStatsLength;

      const byte _NETMON_2X_VER_ = 0x02;

      /// <summary>
      /// Reads the fixed header fields in file order and returns an empty string on success or a
      /// message on the first failed check; after a failed signature or version check no further
      /// fields are read and the frame count is left unchanged.
      /// </summary>
      public string Read(BinaryReader br, ref UInt32 _nTotalFrames)
      {
      Signature = br.ReadUInt32();
      if (Signature != iNetmon_2_x_magic)
      {
      return ("fileHeader.Read:incorrect Signature in file");
      }
      BCDVerMinor = br.ReadByte();
      BCDVerMajor = br.ReadByte();
      if (BCDVerMajor != _NETMON_2X_VER_)
      {
      return ("fileHeader.Read:incorrect BCDVerMajor in file ");
      }
      MacType = br.ReadUInt16();

      TimeStamp.wYear = br.ReadUInt16();
      TimeStamp.wMonth = br.ReadUInt16();
      TimeStamp.wDayOfWeek = br.ReadUInt16();
      TimeStamp.wDay = br.ReadUInt16();
      TimeStamp.wHour = br.ReadUInt16();
      TimeStamp.wMinute = br.ReadUInt16();
      TimeStamp.wSecond = br.ReadUInt16();
      TimeStamp.wMilliseconds = br.ReadUInt16();

      FrameTableOffset = br.ReadUInt32();
      FrameTableLength = br.ReadUInt32();
      UserDataOffset = br.ReadUInt32();
      UserDataLength = br.ReadUInt32();
      CommentDataOffset = br.ReadUInt32();
      CommentDataLength = br.ReadUInt32();
      StatisticsOffset = br.ReadUInt32();
      StatisticsLength = br.ReadUInt32();
      NetworkInfoOffset = br.ReadUInt32();
      NetworkInfoLength = br.ReadUInt32();
      ConversationStatsOffset = br.ReadUInt32();
      ConversationStatsLength = br.ReadUInt32();

      // Each frame table entry is a four-byte offset, so a table length of 40 gives 10 frames,
      // while any length below 4 gives zero and fails.
      _nTotalFrames = FrameTableLength / 4;
      if (_nTotalFrames == 0)
      {
      return ("fileHeader.Read:zero frames in file");
      }
      return (String.Empty);
      }
    }


    // netmon 2.x frame header
    public class netmonrec_2_x_hdr
    {
      public const int HEADERSIZE = 14;
      public UInt32 ts_delta_lo; // since file header, us, 32 bit part
      public UInt32 ts_delta_hi; // since file header, us, high 32 bit part
      public UInt32 orilen; // length of frame, not necessarily included frame length
      public UInt32 incl_len; // captured length
    }

    public class frame
    {
      public netmonrec_2_x_hdr frameHeader = new netmonrec_2_x_hdr();
      public ulong delta;               // time incremental from the last packet
      public DateTime time = DateTime.MinValue; // arrival time of the frame
      public UInt64 dataOffset;         // for the layers, Data.bytes
      public UInt32 number;             // frame.number available in header too
      public UInt32 dataSize;           // incl_len from netmon frame header, the bytes captured
      public byte[] data;           // the captured data

    }

    #endregion Declarations

    public struct SYSTEMTIME
    {
      public ushort wYear;
      public ushort wMonth;
      public ushort wDayOfWeek; // 0 = Sun
      public ushort wDay;
      public ushort wHour;
      public ushort wMinute;
      public ushort wSecond;
      public ushort wMilliseconds;
    }

    #region Fields

    string _pathFilename = "";
    fileHeader _fileHeader = new fileHeader();
    string _error = "";
    DateTime _baseDateTime = DateTime.MinValue;
    DateTime _currentAddupDateTime = DateTime.MinValue;
    #endregion Fields

    #region Construction
    public cNetmon()
    {
    }
    #endregion Construction

    #region Properties
    public fileHeader Header
    {
      get
      {
        return (_fileHeader);
      }
    }

    public string GetLastError
    {
      get
      {
        return (_error);
      }
    }

    /// <summary>
    /// Counts the frames consumed so far by Next, not the total listed in the frame table.
    /// </summary>
    public UInt32 Frames
    {
      get
      {
        return (_iFrame);
      }
    }

    public DateTime HeaderDate
    {
      get
      {
        return (_baseDateTime);
      }
    }
    #endregion Properties

    private BinaryReader _br;
    private FileStream _fs;
    UInt32 _nTotalFrames;
    UInt32 _iFrame;
    /// <summary>
    /// Absolute file offsets of each frame record, filled by Open and indexed by _iFrame in Next.
    /// </summary>
    UInt32[] _frameTable;
    /// <summary>
    /// Microseconds since the header timestamp for the latest frame; _lTimeLastPacket keeps the
    /// previous frame's value so Next can compute the gap.
    /// </summary>
    UInt64 _lCurrentTime;
    UInt64 _lTimeLastPacket;

    /// <summary>
    /// Prefers the existing reader; otherwise reopens the file from the path saved by Open, and
    /// returns null when there is no path or the stream still can't be read.
    /// </summary>
    public byte[] GetFrameData(UInt64 dataOffset, UInt32 dataSize)
    {
      if (_br is BinaryReader && _br.BaseStream.CanRead)
      {
        _br.BaseStream.Seek(Convert.ToInt64(dataOffset), System.IO.SeekOrigin.Begin);
        return (ReadAvailableBytes(_br, dataSize));
      }
      else if (!(_fs is FileStream) || !_fs.CanRead)
      {
        if (!string.IsNullOrEmpty(_pathFilename))
          _fs = File.Open(_pathFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
      }
      if (_fs is FileStream && _fs.CanRead)
      {
        _fs.Seek(Convert.ToInt64(dataOffset), System.IO.SeekOrigin.Begin);
        _br = new BinaryReader(_fs);
        return (ReadAvailableBytes(_br, dataSize));

      }
      return (null);
    }

    /// <summary>
    /// Clamps the request to the bytes left in the stream, so asking for 100 bytes with 60
    /// remaining returns 60, and a position at or past the end returns an empty array.
    /// </summary>
    private static byte[] ReadAvailableBytes(BinaryReader br, UInt64 count)
    {
      long remaining = Math.Max(0L, br.BaseStream.Length - br.BaseStream.Position);
      return (br.ReadBytes((int)Math.Min(count, (UInt64)remaining)));
    }

    public bool Open(string pathFilename)
    {
      try
      {
        _pathFilename = pathFilename;
        _fs = File.Open(pathFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        if (_fs is FileStream && _fs.CanRead)
        {
          if ((_error = _fileHeader.Read(_br = new BinaryReader(_fs), ref _nTotalFrames)).Length > 0)
          {
            // The combined message is never empty, so this stores the error and returns false.
            return ((_error = string.Concat(_error, ' ', _pathFilename)).Length == 0);
          }

          long _position = _fs.Seek(_fileHeader.FrameTableOffset, SeekOrigin.Begin);
          if (_fileHeader.FrameTableOffset != (UInt64)_position)
          {
            return ((_error = string.Concat("Open:failed to seek to FrameTableOffset ", _fileHeader.FrameTableOffset, " in ", _pathFilename)).Length == 0);
          }

          // Widened to 64 bits before multiplying; the table needs four bytes per frame after its
          // offset, so 10 frames need at least 40 bytes left in the file.
          if ((UInt64)_nTotalFrames * 4 > (UInt64)Math.Max(0L, _fs.Length - _position))
          {
            return ((_error = string.Concat("Open:FrameTableLength ", _fileHeader.FrameTableLength, " exceeds file size in ", _pathFilename)).Length == 0);
          }

          _br = new BinaryReader(_fs);
          // Loading the whole table here lets Next jump straight to each frame's record by offset.
          _frameTable = new UInt32[_nTotalFrames];
          _iFrame = 0;
          for (int _n = 0; _n < _nTotalFrames; _n++)
          {
            _frameTable[_n] = _br.ReadUInt32();
          }
          return (true);
        }
      }
      catch (System.Exception ex)
      {
        // Any exception while opening or reading becomes the error text with the path appended,
        // and Open returns false.
        _error = string.Concat(ex.Message, ' ', _pathFilename);
      }
      return (false);
    }

    /// <summary>
    /// Returns null once every frame has been read or when Open has not loaded a table.
    /// </summary>
    public frame Next()
    {
      frame _frame = null;
      if (!(_frameTable is UInt32[]) || _iFrame >= _frameTable.Length)
      {
        return (_frame); // null
      }
      try
      {
        long _position = _fs.Seek(_frameTable[_iFrame], SeekOrigin.Begin);
        // A seek that lands elsewhere returns null without advancing the frame index, so the next
        // call tries the same frame again.
        if (_position != _frameTable[_iFrame])
        {
          return (null);
        }

        _frame = new frame();
        // Frame numbers are 1-based, and the index advances before the record is read, so a frame
        // that throws below is skipped by the next call.
        _frame.number = ++_iFrame;
        _br = new BinaryReader(_fs);
        _frame.frameHeader.ts_delta_lo = _br.ReadUInt32();
        _frame.frameHeader.ts_delta_hi = _br.ReadUInt32();
        _frame.frameHeader.orilen = _br.ReadUInt32();
        _frame.frameHeader.incl_len = _br.ReadUInt32();
        _frame.dataSize = _frame.frameHeader.incl_len; // orilen can be more, when a snap length cut the frame

        _frame.dataOffset = Convert.ToUInt64(_br.BaseStream.Position);
        // The captured bytes can be shorter than dataSize when the file ends early.
        _frame.data = ReadAvailableBytes(_br, _frame.dataSize);

        _lTimeLastPacket = _lCurrentTime;
        // Joins the two 32-bit halves: hi 1 and lo 0 give 4294967296 microseconds.
        _lCurrentTime = (Convert.ToUInt64(_frame.frameHeader.ts_delta_hi) << 32) + _frame.frameHeader.ts_delta_lo; // us since global header timestamp
        // The first frame sets the base time: header date plus its milliseconds plus this frame's
        // offset in whole milliseconds by integer division, so 1999 us adds 1 ms; its delta stays
        // 0, so its time equals the base.
        if (1 == _iFrame)
        {
          _currentAddupDateTime =
          _baseDateTime = new DateTime(
            _fileHeader.TimeStamp.wYear
            , _fileHeader.TimeStamp.wMonth
            , _fileHeader.TimeStamp.wDay
            , _fileHeader.TimeStamp.wHour
            , _fileHeader.TimeStamp.wMinute
            , _fileHeader.TimeStamp.wSecond
            , 
            DateTimeKind.Utc
          )
            .AddMilliseconds(_fileHeader.TimeStamp.wMilliseconds)
            .AddMilliseconds(Convert.ToDouble(_lCurrentTime / 1000));
        }
        else
        {
          // calc difference as ms
          _frame.delta = Convert.ToUInt64(Math.Max(0, Math.Round((Convert.ToDouble(_lCurrentTime) - Convert.ToDouble(_lTimeLastPacket)) / 1000)));
        }
        // Later frames add the rounded gap to the running time, e.g. 1000 us then 2500 us gives
        // 1.5 ms, rounded to 2; a smaller current value gives 0 through the clamp, so times never
        // move backward.
        _frame.time = _currentAddupDateTime = _currentAddupDateTime.AddMilliseconds(Convert.ToDouble(_frame.delta));
      }
      catch (System.Exception unhandledException)
      {
        // Errors only go to debug output; the frame built so far is returned with whatever fields
        // were filled before the failure.
        System.Diagnostics.Debug.Print("cNetmon.Next.exception:{0}", unhandledException.Message);
      }
      return (_frame);
    }

  }
}
