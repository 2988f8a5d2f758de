using System;
using System.IO;

namespace DrareDor
{
  /// <summary>
  /// Reads a libpcap capture (.pcap, .dmp) written in either byte order, with microsecond or
  /// nanosecond time stamps. Open checks the file header, Next walks the records in file order.
  /// </summary>
  class cEthereal
  {
    #region Declarations
    const UInt32 iPcap_magic = 0xA1B2C3D4;    // us time stamps
    const UInt32 iPcap_ns_magic = 0xA1B23C4D; // ns time stamps
    const int FILEHEADERSIZE = 24;
    const int RECORDHEADERSIZE = 16;          // ts_sec, ts_frac, incl_len, orig_len

    public class frame
    {
      public ulong delta;               // us since the previous frame, 0 for the first
      public DateTime time = DateTime.MinValue; // arrival time of the frame
      public UInt64 dataOffset;         // file offset of the captured bytes
      public UInt32 number;             // counted from 1
      public UInt32 dataSize;           // incl_len, the bytes captured
      public byte[] data;           // the captured data
    }
    #endregion Declarations

    #region Fields
    private BinaryReader _br;
    private FileStream _fs;
    bool _swapped;       // written in the other byte order
    bool _nanoseconds;   // ts_frac counts ns instead of us
    UInt32 _iFrame;
    UInt64 _lCurrentTime;  // in the file's unit since 1970
    UInt64 _lTimeLastPacket;
    #endregion Fields

    private static UInt32 Swap(UInt32 v)
    {
      return ((v >> 24) | ((v >> 8) & 0xFF00) | ((v << 8) & 0xFF0000) | (v << 24));
    }

    private UInt32 ReadUInt32()
    {
      UInt32 v = _br.ReadUInt32();
      return (_swapped ? Swap(v) : v);
    }

    public bool Open(string pathFilename)
    {
      try
      {
        _fs = File.Open(pathFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        _br = new BinaryReader(_fs);
        UInt32 magic = _br.ReadUInt32();
        _swapped = (magic == Swap(iPcap_magic) || magic == Swap(iPcap_ns_magic));
        _nanoseconds = (magic == iPcap_ns_magic || magic == Swap(iPcap_ns_magic));
        if ((magic == iPcap_magic || _swapped || _nanoseconds) && _fs.Length >= FILEHEADERSIZE)
        {
          // Version, time zone, sigfigs, snaplen and link type are not needed: cDecode rejects
          // any frame that is not Ethernet/IPv4.
          _fs.Seek(FILEHEADERSIZE, SeekOrigin.Begin);
          _iFrame = 0;
          return (true);
        }
      }
      catch (System.Exception)
      {
      }
      return (false);
    }

    /// <summary>
    /// Returns null when nothing is open or no whole record header is left; the file is then
    /// closed. A record cut short by the end of the file gives a shorter data array.
    /// </summary>
    public frame Next()
    {
      if (!(_fs is FileStream) || !_fs.CanRead)
      {
        return (null);
      }
      if (_fs.Length - _fs.Position < RECORDHEADERSIZE)
      {
        _fs.Close();
        return (null);
      }

      frame _frame = new frame();
      _frame.number = ++_iFrame;
      UInt64 _seconds = ReadUInt32();
      UInt64 _fraction = ReadUInt32();
      _frame.dataSize = ReadUInt32();
      ReadUInt32(); // orig_len
      // Saved so cDecode.GetFrameData can later reread the same bytes.
      _frame.dataOffset = Convert.ToUInt64(_fs.Position);
      _frame.data = _br.ReadBytes((int)_frame.dataSize);

      _lTimeLastPacket = _lCurrentTime;
      _lCurrentTime = _seconds * (_nanoseconds ? 1000000000UL : 1000000UL) + _fraction;
      // The gap stays 0 for the first frame and when the time goes backward.
      if (1 < _iFrame && _lCurrentTime > _lTimeLastPacket)
      {
        _frame.delta = (_lCurrentTime - _lTimeLastPacket) / (_nanoseconds ? 1000UL : 1UL);
      }
      // A tick is 100 ns.
      _frame.time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)
        .AddTicks((long)(_nanoseconds ? _lCurrentTime / 100 : _lCurrentTime * 10));
      return (_frame);
    }

  }
}
