// Stand-in for Plugin.Multilingual.CrossMultilingual: the culture of this machine.
using Plugin.Multilingual.Abstractions;

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        static readonly IMultilingual _current = new MultilingualImplementation();

        public static IMultilingual Current => _current;
    }
}
