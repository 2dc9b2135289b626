using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Utilities.Extensions;

/// <summary>
/// Utility to map to/from standard JSON stream.
/// </summary>
public static class JsonEx
{
    /// <summary>
    /// Create JSON type stream for <paramref name="value"/>.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJson<T>(this T value) where T : class
    {
        using MemoryStream ms = new();
        // The serializer is built for the declared type T, not the runtime type of value.
        DataContractJsonSerializer serializer = new(typeof(T));
        serializer.WriteObject(ms, value);
        return Encoding.UTF8.GetString(ms.ToArray());
    }

    /// <summary>
    /// Create object from JSON stream.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="json"></param>
    /// <returns></returns>
    public static T? FromJson<T>(string json) where T : class
    {
        using MemoryStream ms = new(Encoding.UTF8.GetBytes(json));

        DataContractJsonSerializer serializer = new(typeof(T));
        // Malformed JSON throws from ReadObject; the as-cast yields null rather than throwing.
        return serializer.ReadObject(ms) as T;
    }
}
