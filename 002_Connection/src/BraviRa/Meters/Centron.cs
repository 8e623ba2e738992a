namespace BrireTo.SDK.BraviRa.Meters
{
    /// <summary>
    /// Utility meters read through a Centron reader.
    /// </summary>
    public static class Centron
    {
        /// <summary>
        /// The reader's firmware type (FWTYPE of its status)
        /// </summary>
        public enum Type
        {
            ERT = 0,
            MMIU = 1,
            MIU = 2,
            CM = 3,
            AR = 4,
            ARV2 = 5,
        }
    }
}
