/*
 * Writes an object to a file as JSON and reads it back; the file holds the public properties of
 * the object's own runtime type, whatever type the caller names.
 */
using System.IO;
using Newtonsoft.Json;

namespace AlbeLix.Helper
{
    public static class SerializationHelper
    {
        public static void JsonSerializeToFile<T>(T obj, string filePath)
        {
            File.WriteAllText(filePath, JsonConvert.SerializeObject(obj, Formatting.Indented));
        }

        public static T JsonDeserializeFromFile<T>(string filePath)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(filePath));
        }
    }
}
