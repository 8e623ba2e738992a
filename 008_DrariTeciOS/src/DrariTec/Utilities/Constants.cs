namespace DrariTec.Utilities
{
    public static class Constants
    {
        /// <summary>The URL scheme of the app's own pages in the web view (ldatlas://), answered by LDCustomSchemeHandler.</summary>
        public const string CustomScheme = "ldatlas";
    }
}
