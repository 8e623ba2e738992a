/*
 * Baud-rate indices 0 to 3, not the rates themselves; for example, Baud9600 is 0.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum RS232Baud
   {
      Baud9600 = 0,
      Baud19200 = 1,
      Baud57600 = 2,
      Baud115200 = 3,
   };
}
