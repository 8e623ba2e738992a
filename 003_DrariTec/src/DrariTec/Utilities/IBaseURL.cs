/*
 * Contract with a single Get method that returns a base URL string.
 */
namespace DrariTec.Utilities
{
    public interface IBaseURL
    {
        string Get();
    }
}
