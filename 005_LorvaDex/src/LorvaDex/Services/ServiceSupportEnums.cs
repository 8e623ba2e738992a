namespace BrireTo.SDK.LorvaDex.Services
{
    /// <summary>
    ///     The types of manual files that are available to download
    /// </summary>
    public enum ManualType
    {
        /// <summary>
        /// G4
        /// </summary>
        G4,
        /// <summary>
        /// I831
        /// </summary>
        I831,
        /// <summary>
        /// I831C
        /// </summary>
        I831C,
        /// <summary>
        /// Spartan730
        /// </summary>
        Spartan730,
        /// <summary>
        /// I770
        /// </summary>
        I770,
        /// <summary>
        /// INT_ET
        /// </summary>
        INT_ET,
        /// <summary>
        /// NMS044
        /// </summary>
        NMS044,
        /// <summary>
        /// NMS045
        /// </summary>
        NMS045,
        /// <summary>
        /// IHVM100
        /// </summary>
        IHVM100,
        /// <summary>
        /// IHVM200
        /// </summary>
        IHVM200,
        /// <summary>
        /// IAUDCal
        /// </summary>
        IAUDCal,
        /// <summary>
        /// ManualsAndSupport
        /// </summary>
        ManualsAndSupport,
        /// <summary>
        /// ReleaseHistory_G4
        /// </summary>
        ReleaseHistory_G4,
        /// <summary>
        /// ReleaseHistory_831
        /// </summary>
        ReleaseHistory_831,
        /// <summary>
        /// ReleaseHistory_831C
        /// </summary>
        ReleaseHistory_831C,
        /// <summary>
        /// ReleaseHistory_Spartan
        /// </summary>
        ReleaseHistory_Spartan,
        /// <summary>
        /// ReleaseHistory_LxT
        /// </summary>
        ReleaseHistory_LxT,
        /// <summary>
        /// ReleaseHistory_INT_ET
        /// </summary>
        ReleaseHistory_INT_ET,
        /// <summary>
        /// ReleaseHistory_HVM100
        /// </summary>
        ReleaseHistory_HVM100,
        /// <summary>
        /// ReleaseHistory_HVM200
        /// </summary>
        ReleaseHistory_HVM200
    }
}
