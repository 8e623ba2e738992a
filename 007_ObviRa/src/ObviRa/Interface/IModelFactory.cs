namespace BrireTo.SDK.ObviRa.Interface
{
    public interface IModelFactory { }
}
