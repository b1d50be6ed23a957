/*
 * Remembers file paths so they can all be deleted later in one pass.
 */
using System.Collections.Generic;
namespace TicketNumerator
{
    public class fileTracker
    {
        #region methods
        public void Add(string fileName)
        {
            fileList.Add(fileName);
        }
        /// <summary>
        /// Missing files are skipped, and a FileNotFoundException or IOException on one file does
        /// not stop the rest; the list is not cleared afterwards.
        /// </summary>
        public void deleteAllTemps()
        {
            foreach (string f in fileList)
            {
                try
                {
                    if (System.IO.File.Exists(f))
                        System.IO.File.Delete(f);
                }
                catch (System.IO.FileNotFoundException)
                { }
                catch (System.IO.IOException)
                { }
            }
        }
        #endregion
        #region properties
        #endregion
        #region fields
        /// <summary>
        /// Duplicate paths are kept.
        /// </summary>
        List<string> fileList = new List<string>();
        #endregion
    }
}
