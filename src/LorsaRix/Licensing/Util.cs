/*
 * Static helpers for paths and value conversion. PathSlash and GetCurrentDirectory are implemented
 * here, while the rest forward unchanged to FileUtil and ConvertUtil.
 */
using System.Security.Cryptography;
using LorsaRix.Common;

namespace LorsaRix.Licensing
{
internal static class Util
{
    public static string GetCurrentDirectory()
    {
        return PathSlash(System.AppDomain.CurrentDomain.BaseDirectory);
    }

    /// <summary>
    /// Appends the platform directory separator unless the path is empty or already ends with it,
    /// so on Windows "C:\data" becomes "C:\data\". A null path throws because Length is read.
    /// </summary>
    public static string PathSlash(string path)
    {
        string sChar = System.Convert.ToString(System.IO.Path.DirectorySeparatorChar);

        if (path.Length == 0)
        {
            return path;
        }
        if ((path.EndsWith(sChar)))
        {
            return path;
        }
        return path + sChar;
    }
    public static bool Writable(string path)
    {
        return FileUtil.Writable(path);
    }
    public static System.DateTime cDate(object value)
    {
        return ConvertUtil.cDate(value);
    }
    public static int cInt(object value)
    {
        return ConvertUtil.cInt(value);
    }
    public static string ExtractPath(string fullPath)
    {
        return FileUtil.ExtractPath(fullPath);
    }
}


}
