using System.Resources;

namespace DrariTec.Utilities
{
    /// <summary>
    /// The strings, by key, that the resource provider's texts are looked up in.
    /// </summary>
    public static class KeyedResourceProvider
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the meter models' texts are looked up in.
    /// </summary>
    public static class KeyedResourcesModel
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the transports' texts are looked up in.
    /// </summary>
    public static class KeyedResourcesTransport
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the downloader's texts are looked up in.
    /// </summary>
    public static class KeyedResourceDownloader
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the recycle bin's texts are looked up in.
    /// </summary>
    public static class KeyedResourceRecycleBin
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the commands' texts are looked up in.
    /// </summary>
    public static class KeyedResourcesCommand
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the connections' texts are looked up in.
    /// </summary>
    public static class KeyedResourceConnection
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }

    /// <summary>
    /// The strings, by key, that the texts common to all are looked up in.
    /// </summary>
    public static class KeyedResourceCommon
    {
        static ResourceManager _resources;

        public static void SetResources(ResourceManager resources)
        {
            _resources = resources;
        }
    }
}
