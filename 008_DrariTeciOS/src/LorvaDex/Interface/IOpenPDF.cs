namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>Shows a PDF document with the platform's viewer.</summary>
    public interface IOpenPDF
    {
        void OpenPDF(string filePath);
    }
}
