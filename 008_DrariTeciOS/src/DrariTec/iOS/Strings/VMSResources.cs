namespace DrariTec.iOS.Strings
{
    /// <summary>
    /// The iOS head's own texts: the alert shown when the web view's server is not trusted, and the password of the
    /// trusted self-signed certificate (the certificates the app keeps are stored without one).
    /// </summary>
    public static class VMSResources
    {
        public static string ServerTrustError => "Untrusted server";

        public static string ServerTrustErrorMessage => "The server's certificate is not trusted.";

        public static string Cancel => "Cancel";

        public static string CertPassword => "";
    }
}
