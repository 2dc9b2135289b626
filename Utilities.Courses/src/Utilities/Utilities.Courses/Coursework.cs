using System.Reflection;

namespace Utilities.Courses
{
    /// <summary>
    /// A coursework plug-in: a DLL at <code>PluginFolder/cid/cid.dll</code> holding a subclass of this class.
    /// </summary>
    public abstract class Coursework
    {
        /// <summary>
        /// Create an instance of the index-th non-abstract subclass of Coursework found in an assembly file.
        /// </summary>
        /// <param name="assemblyName">Path to the plug-in assembly.</param>
        /// <param name="index">0 for the first subclass.</param>
        /// <returns>The coursework, or null if the file does not exist or holds no such subclass.</returns>
        public static Coursework? CreateCourseworkInstance(string assemblyName, int index)
        {
            // A missing file yields null instead of an exception.
            if (!File.Exists(assemblyName))
            {
                return null;
            }

            // LoadFrom returns an already loaded assembly with the same identity, so a rebuilt DLL
            // is not picked up within the same process.
            Assembly assembly = Assembly.LoadFrom(assemblyName);
            // GetTypes has no guaranteed order. An index that is negative or past the last match
            // gives null.
            Type? type = assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(Coursework)) && !t.IsAbstract)
                .ElementAtOrDefault(index);
            // The subclass needs a public parameterless constructor, otherwise Activator throws.
            return type is null ? null : Activator.CreateInstance(type) as Coursework;
        }

        /// <summary>
        /// The coursework of a student as HTML.
        /// </summary>
        /// <param name="admin">True for the admin's view.</param>
        /// <param name="uid">Student id.</param>
        public abstract string Specification(bool admin, uint uid);

        /// <summary>
        /// The answer sheet of a student as text.
        /// </summary>
        /// <param name="admin">True for the admin's view.</param>
        /// <param name="uid">Student id.</param>
        public abstract string Answers(bool admin, uint uid);

        /// <summary>
        /// The media of a student.
        /// </summary>
        /// <param name="uid">Student id.</param>
        /// <param name="contType">Content type of the media.</param>
        /// <param name="ext">File extension of the media.</param>
        public abstract Stream Media(uint uid, out string contType, ref string? ext);

        /// <summary>
        /// True if the id is an admin's.
        /// </summary>
        /// <param name="uid">Student or staff id.</param>
        public abstract bool IsAdmin(uint uid);
    }
}
