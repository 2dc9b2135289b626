using System.Text.Json;

namespace Utilities.Courses
{
    /// <summary>
    /// A coursework that is one fixed file and no DLL, described by <code>cid.json</code> and <code>mimetypes.json</code> in its folder.
    /// </summary>
    public static class NontextCoursework
    {
        /// <summary>
        /// Read the coursework's settings, e.g. <code>{"FileExt": "pdf"}</code>, from <code>pathToCw.json</code>.
        /// </summary>
        /// <param name="pathToCw">Path to the coursework without extension.</param>
        public static Dictionary<string, string> GetConfig(string pathToCw)
        {
            return ReadDictionary(pathToCw + ".json");
        }

        /// <summary>
        /// Read the content type of each file extension, e.g. <code>{"pdf": "application/pdf"}</code>, from <code>mimetypes.json</code> in the coursework's folder.
        /// </summary>
        /// <param name="pathToCw">Path to the coursework without extension.</param>
        public static Dictionary<string, string> GetMimeTypes(string pathToCw)
        {
            // With no directory part in pathToCw, mimetypes.json is read relative to the current
            // directory.
            return ReadDictionary(Path.Combine(Path.GetDirectoryName(pathToCw) ?? string.Empty, "mimetypes.json"));
        }

        private static Dictionary<string, string> ReadDictionary(string jsonFile)
        {
            // A JSON literal null gives an empty dictionary, but a missing file or malformed JSON
            // still throws.
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(jsonFile)) ?? new Dictionary<string, string>();
        }
    }
}
