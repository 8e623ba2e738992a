using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DrariTec.Utilities
{
    using System = global::System;

    /// <summary>
    /// Markup Extnsion for primitive data types
    /// </summary>
    public class PrimativeExtension : IMarkupExtension
    {
        /// <summary>
        /// Value for this markup extension entry
        /// </summary>
        private object _value;

        /// <summary>
        /// Gets or sets the bool value
        /// </summary>
        public bool Bool { set => _value = value; }

        /// <summary>
        /// Gets or sets the int value
        /// </summary>
        public int Int { set => _value = value; }

        /// <summary>
        /// Gets or sets the float value
        /// </summary>
        public float Float { set => _value = value; }

        /// <summary>
        /// Gets or sets the double value
        /// </summary>
        public double Double { set => _value = value; }

        /// <summary>
        /// The value set, of its type
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider) => _value;
    }
}
