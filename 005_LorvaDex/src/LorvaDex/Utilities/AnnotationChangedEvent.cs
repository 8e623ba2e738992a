namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// The signature of the delegate used in the <see cref="AnnotationCollection.AnnotationChanged"/> event
    /// </summary>
    /// <param name="sender">
    /// The source of the event (the owning <see cref="AnnotationCollection"/>)
    /// </param>
    /// <param name="e">
    /// Contains event data
    /// </param>
    /// <seealso cref="AnnotationCollection.AnnotationChanged()"/>
    /// <seealso cref="AnnotationChangedEventArgs"/>
    /// <seealso cref="AnnotChange"/>
    public delegate void AnnotationChangedEvent( object sender,
        AnnotationChangedEventArgs e );
}
