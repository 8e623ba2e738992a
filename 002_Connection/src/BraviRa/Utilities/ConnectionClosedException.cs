using System;
namespace BrireTo.SDK.BraviRa.Utilities
{
   public class ConnectionClosedException : Exception
   {
      public ConnectionClosedException()
      {
      }
   }
}
