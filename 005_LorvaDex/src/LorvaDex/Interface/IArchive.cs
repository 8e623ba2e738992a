/*
 * Lets a type serialize its state through an archive passed in.
 */
namespace BrireTo.SDK.LorvaDex.Interface
{
    using System.Runtime.CompilerServices;

    public interface IArchive
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Serialize(IArchive ar);
    };
}
