namespace BrireTo.SDK.BraviRa.Interface
{
    public interface IDaemonFactory
    {
        void ReturnPort(ushort port);
    }
}
