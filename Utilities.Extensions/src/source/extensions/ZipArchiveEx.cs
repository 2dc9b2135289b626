using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Utilities.Extensions;

/// <summary>
/// Extends <see cref="ZipArchive"/> for convenient use.
/// </summary>
public static class ZipArchiveEx
{
    /// <summary>
    /// Extends <see cref="ZipArchive"/> for convenient use.
    /// </summary>
    /// <param name="archive"></param>
    /// <param name="sourceName"></param>
    /// <param name="entryName"></param>
    public static void CreateEntryFromAny(this ZipArchive archive, string sourceName, string entryName = "")
    {
        string fileName = Path.GetFileName(sourceName);
        // File.GetAttributes also works for folders. It throws if sourceName does not exist.
        if (File.GetAttributes(sourceName).HasFlag(FileAttributes.Directory))
        {
            CreateEntryFromDirectory(archive, sourceName, entryName);
        }
        else
        {
            // Zip entry names use '/', so the platform separator inserted by Path.Combine is
            // replaced.
            _ = archive.CreateEntryFromFile(sourceName, Path.Combine(entryName, fileName).Replace(Path.DirectorySeparatorChar, '/'), CompressionLevel.Fastest);
        }
    }

    /// <summary>
    /// Extends <see cref="ZipArchive"/> for convenient use, for directories.
    /// </summary>
    /// <param name="archive"></param>
    /// <param name="sourceDirName"></param>
    /// <param name="entryName"></param>
    public static void CreateEntryFromDirectory(this ZipArchive archive, string sourceDirName, string entryName = "")
    {
        // Files come before subfolders, and each is added below this folder's entry name.
        string[] entries = Directory.GetFiles(sourceDirName).
            Concat(Directory.GetDirectories(sourceDirName)).ToArray();

        string dirEntryName = Path.Combine(entryName, Path.GetFileName(sourceDirName)).Replace(Path.DirectorySeparatorChar, '/');
        // The trailing '/' makes an explicit folder entry, so an empty folder is kept as well.
        _ = archive.CreateEntry(dirEntryName + "/");
        foreach (string source in entries)
        {
            CreateEntryFromAny(archive, source, dirEntryName);
        }
    }
}
