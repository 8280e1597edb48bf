using System.IO;
using Newtonsoft.Json;

namespace Model.Settings
{
    public static class Json
    {
        /// <summary>
        /// Writes the object as indented JSON, creating the folder it goes into.
        /// </summary>
        public static void Dump(object value, string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }

    public static class Json<T> where T : new()
    {
        /// <summary>
        /// A missing file gives a new T.
        /// </summary>
        public static T Load(string path)
        {
            if (!File.Exists(path))
            {
                return new T();
            }
            return Loads(File.ReadAllText(path));
        }

        public static T Loads(string text)
        {
            T value = JsonConvert.DeserializeObject<T>(text);
            return value == null ? new T() : value;
        }
    }
}
