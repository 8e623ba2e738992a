namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    ///     A delegate type for file events
    /// </summary>
    /// <param name="sender">Connection</param>
    /// <param name="e">File Event Args</param>
    public delegate void FileEventHandler( object sender, FileEventArgs e );

    /// <summary>
    ///     A delegate type for file writes
    /// </summary>
    /// <param name="sender">Connection</param>
    /// <param name="e">File Event Args</param>
    public delegate void FileWriteEventHandler( object sender, FileWriteEventArgs e );

    /// <summary>
    ///     A delegate type for file reads
    /// </summary>
    /// <param name="sender">Connection</param>
    /// <param name="e">File Event Args</param>
    public delegate void FileReadEventHandler( object sender, FileReadEventArgs e );
}
