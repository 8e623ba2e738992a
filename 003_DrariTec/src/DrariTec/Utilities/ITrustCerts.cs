/*
 * Contract exposing a single ClearCerts operation on stored certificates.
 */
namespace DrariTec.Utilities
{
    public interface ITrustCerts
    {
        void ClearCerts();
    }
}
