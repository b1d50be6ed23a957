/*
 * Builds output file paths from an input path without touching the disk.
 */
namespace TicketNumerator
{
    public static class tempFileMaker
    {
        /// <summary>
        /// Keeps only the file name, so same-named inputs share one temp path.
        /// </summary>
        public static string makeNewFileNameinTempDirectory(string sFilename)
        {
            string newFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(sFilename));
            return newFileName;
        }
        public static string makeNewFileNameinDirectory(string sFilename,string textflag)
        {
            // For example, a.pdf with flag numbered becomes a_numbered.pdf in the same folder.
            string filename = string.Format("{0}_{1}.pdf", System.IO.Path.GetFileNameWithoutExtension(sFilename), textflag);
            string newFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sFilename), filename);
            return newFileName;
        }
    }
}
