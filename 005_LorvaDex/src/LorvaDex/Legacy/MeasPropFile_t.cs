using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   // Measurement properties file (PE, PH, etc.) for single vector properties
   [ Serializable()]
   [ StructLayout (LayoutKind.Sequential)]
public struct MeasPropFile_t
{
   /// <summary>
   /// Sequential layout: the header must stay ahead of the properties.
   /// </summary>
   public FileInfoHeader_t FileInfo;
   public BareMeasPropFile_t BareMeasProps;
};
}
