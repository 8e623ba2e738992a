namespace BrireTo.SDK.LorvaDex.Core
{
    public enum ByteOffset
    {
        // MEM MAPPED
        Zero = 0, //0 - U32
        /// <summary>
        /// Several members share a value, for example Zero, FreeMemory, RunTime and NumBlocks are
        /// all 0, so ToString cannot tell them apart.
        /// </summary>
        FreeMemory = 0,
        TotalMemory = 4,
        NumberOfFiles = 8,
        RunTime = 0, // F32 
        ExternalVolts = 4, // F32 
        UsbVolts = 8, // F32 
        BatteryVolts = 12, // F32 
        FileName = 4, // szFileName 
        NumBlocks = 0, //U32
        BlockSize = 4, //U32
        OneInt = 4, //Ui
        
    }
}
