using System.Collections.Generic;
using System.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Denotes the type of change an <see cref="Annotation">annotation</see>
    /// has undergone
    /// </summary>
    /// <seealso cref="AnnotationChangedEvent"/>
    /// <seealso cref="AnnotationChangedEventArgs"/>
    public enum AnnotChange
    {
        /// <summary>
        /// Indicates a new <see cref="Annotation">annotation</see>
        /// was <see cref="AnnotationCollection.Add()">added</see>
        /// to an <see cref="AnnotationCollection"/>
        /// </summary>
        Added,
        /// <summary>
        /// Indicates an <see cref="Annotation">annotation</see> was
        /// <see cref="AnnotationCollection.Remove()">removed</see> from an 
        /// <see cref="AnnotationCollection"/>
        /// </summary>
        Removed,
        /// <summary>
        /// Indicates an <see cref="Annotation">annotation</see> had one or
        /// more properties change
        /// </summary>
        Modified
    } // End enum AnnotChange
}
