using System.IO;

namespace LorsaRix.Common
{
internal static class FileUtil
{
    /// <summary>
    /// True when a file can be created in the folder, or the file itself opened for writing.
    /// </summary>
    public static bool Writable(string path)
    {
        try
        {
            if (Directory.Exists(path))
            {
                string probe = Path.Combine(path, Path.GetRandomFileName());
                using (File.Create(probe)) { }
                File.Delete(probe);
                return true;
            }
            using (new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write)) { }
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The folder part of a full path, with no trailing separator; empty when there is none.
    /// </summary>
    public static string ExtractPath(string fullPath)
    {
        return Path.GetDirectoryName(fullPath) ?? "";
    }
}
}
