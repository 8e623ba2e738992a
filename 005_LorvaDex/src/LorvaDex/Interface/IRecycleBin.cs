namespace BrireTo.SDK.LorvaDex.Interface
{
    public interface IRecycleBin { }
}
