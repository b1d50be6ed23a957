using System.Diagnostics;
using System.IO;
using PdfSharp.Fonts;

namespace TicketNumerator
{
    /// <summary>
    /// Hands PDFsharp the installed TrueType file of a family and style, as fontconfig's fc-match
    /// names it. Registered at start where Windows' own fonts can't be used.
    /// </summary>
    internal class FontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string pattern = familyName + (isBold ? ":bold" : "") + (isItalic ? ":italic" : "") + ":fontformat=TrueType";
            ProcessStartInfo info = new ProcessStartInfo("fc-match", "-f %{file} \"" + pattern + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process fcMatch = Process.Start(info))
            {
                string file = fcMatch.StandardOutput.ReadToEnd().Trim();
                fcMatch.WaitForExit();
                return file == "" ? null : new FontResolverInfo(file);
            }
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
