/*
 * Identifies meter models by fixed integer codes, from DirectIo at -1 and Unknown at 0 up to
 * seSensus at 30. Some members carry a DisplayString and a ConnectionString attribute from the
 * Core namespace; the others have no such strings here. None and Unspecified are aliases of
 * Unknown, so all three are the same value 0 and cannot be told apart once stored.
 */
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum MeterType
   {
      DirectIo = -1,
      Unknown = 0,
      LxT     = 1,
      /// <summary>
      /// LxTse is the one attributed member whose two strings differ, "LxT SE" against "LxT"; each
      /// of the others uses identical text for both.
      /// </summary>
      [DisplayString("LxT SE")] [ConnectionString("LxT")]
      LxTse   = 2,
      [DisplayString("831")] [ConnectionString("831")]
      M831    = 3,
      HVM100 = 4,
      HVM200 = 5,
      [DisplayString("831C")] [ConnectionString("831C")]
      M831C = 6,
      [DisplayString("730")] [ConnectionString("730")]
      M730 = 7,
      [DisplayString("730IS")] [ConnectionString("730IS")]
      M730IS = 8,
      [DisplayString("WD-730")] [ConnectionString("WD-730")]
      MWD730 = 9,
      [DisplayString("821")] [ConnectionString("821")]
      M821 = 10,
      [DisplayString("721")] [ConnectionString("721")]
      M721 = 11,
      Hvm = 12,
      Spartan83xx = 13,
      Gm = 14,
      Demo = 15,
      BluetoothBridge = 16,
      MP285 = 17,
      MP290 = 18,
      MW310 = 19,
      MW360 = 20,
      Noise = 21,
      Dosimeter = 22,
      Admin = 23,
      eEM1205L = 24,
      eEM1205L2 = 25,
      eNL220L2 = 26,
      eNL220L3 = 27,
      amiReader = 28,
      seSingle = 29,
      seSensus = 30,
      None = Unknown,
      Unspecified = Unknown,
   }
}
