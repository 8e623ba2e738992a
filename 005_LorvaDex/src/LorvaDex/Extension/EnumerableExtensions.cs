using System.Collections.Generic;
using System.IO;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json;


namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs action on each item in order. An exception from action stops the loop and
        /// propagates.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, System.Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }

        /// <summary>
        /// Writes all of the items in the enumerable as indented json
        /// to the write stream of the data store
        /// </summary>
        /// <typeparam name="T">Any Type for the list.  Type must be serializable with Json.Net</typeparam>
        /// <param name="items">The items to write</param>
        /// <param name="dataStore">Where to write the items</param>
        public static void WriteAsJson<T>(this IEnumerable<T> items, ILDDataStore dataStore)
        {
            // The usings dispose in reverse: JSON writer, then StreamWriter, then the store's
            // stream. Buffered text is flushed before the stream closes.
            using (Stream fs = dataStore.GetWriteStream())
            using (StreamWriter sw = new StreamWriter(fs))
            using (JsonWriter jw = new JsonTextWriter(sw) { Formatting = Formatting.Indented })
            {
                Newtonsoft.Json.JsonSerializer serializer = new Newtonsoft.Json.JsonSerializer();
                serializer.Serialize(jw, items);
            }
        }
    }
}
