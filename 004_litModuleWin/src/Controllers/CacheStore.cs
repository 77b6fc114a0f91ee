using System.Collections.Generic;

namespace lit.Common
{
    /// <summary>
    /// Process-wide cache of loaded lists (for example the whole TARIC goods nomenclature), keyed
    /// by name and kept for the life of the program.
    /// </summary>
    public static class CacheStore
    {
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static bool Exists<T>(string key)
        {
            lock (store) return store.TryGetValue(key, out object value) && value is T;
        }

        public static T Get<T>(string key)
        {
            lock (store) return store.TryGetValue(key, out object value) && value is T t ? t : default(T);
        }

        public static void Add<T>(string key, T value)
        {
            lock (store) store[key] = value;
        }
    }
}
