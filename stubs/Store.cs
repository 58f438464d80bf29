// Stand-in for the maker's platform database: an in-memory store for the life of the process,
// loaded at start from a JSON file (data.json beside this assembly, or the file RENLAZA_DATA names).
namespace Renlaza.Stubs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Holds one list per entity type, read from the data file's array of the same name.
    /// </summary>
    public static class Store
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, IList> Tables = new Dictionary<string, IList>();
        private static JObject data;

        /// <summary>
        /// The data file: RENLAZA_DATA when set, else data.json beside this assembly.
        /// </summary>
        public static string DataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("RENLAZA_DATA");
                if (!string.IsNullOrEmpty(path))
                {
                    return path;
                }

                var assembly = new Uri(typeof(Store).Assembly.CodeBase).LocalPath;
                return Path.Combine(Path.GetDirectoryName(assembly), "data.json");
            }
        }

        /// <summary>
        /// The list of <typeparamref name="T"/>, filled from the data file's array named
        /// <paramref name="name"/> (the type's name by default) the first time it is asked for.
        /// </summary>
        public static List<T> Table<T>(string name = null)
        {
            name = name ?? typeof(T).Name;
            lock (Sync)
            {
                IList table;
                if (!Tables.TryGetValue(name, out table))
                {
                    if (data == null)
                    {
                        data = File.Exists(DataPath) ? JObject.Parse(File.ReadAllText(DataPath)) : new JObject();
                    }

                    var array = data[name] as JArray;
                    table = array != null ? array.ToObject<List<T>>() : new List<T>();
                    Tables[name] = table;
                }

                return (List<T>)table;
            }
        }

        /// <summary>
        /// The entity of <typeparamref name="T"/> with that Id, or null.
        /// </summary>
        public static T Find<T>(int? id) where T : class
        {
            return id == null ? null : Table<T>().FirstOrDefault(x => Equals(IdOf(x), id.Value));
        }

        /// <summary>
        /// Adds the entity, giving it the next Id of its table when it has none; gives its Id.
        /// </summary>
        public static int Add<T>(T item)
        {
            var property = typeof(T).GetProperty("Id");
            lock (Sync)
            {
                var table = Table<T>();
                if (property != null && (IdOf(item) ?? 0) == 0)
                {
                    property.SetValue(item, table.Select(x => IdOf(x) ?? 0).DefaultIfEmpty(0).Max() + 1, null);
                }

                table.Add(item);
            }

            return IdOf(item) ?? 0;
        }

        /// <summary>
        /// Removes the entity with that Id; tells whether there was one.
        /// </summary>
        public static bool Remove<T>(int id)
        {
            lock (Sync)
            {
                return Table<T>().RemoveAll(x => Equals(IdOf(x), id)) > 0;
            }
        }

        private static int? IdOf(object item)
        {
            return (int?)item?.GetType().GetProperty("Id")?.GetValue(item, null);
        }

        /// <summary>
        /// Forgets what was loaded, so that the next read loads the data file again.
        /// </summary>
        public static void Reset()
        {
            lock (Sync)
            {
                Tables.Clear();
                data = null;
            }
        }
    }
}
