/*
 * Appends diagnostic text to files in a TicketNumerator folder under the user's application-data
 * directory. Both writers call saveDirectory first, which creates the folder on demand, then open
 * their file in append mode, so entries accumulate across runs.
 */
using System;
using System.IO;
using System.Drawing;

namespace TicketNumerator
{
    internal static class LogWriter
    {
        /// <summary>
        /// Writes one line: the local timestamp, then " --- ", then the message; the file is
        /// created if it does not exist.
        /// </summary>
        public static void writeLog(string message) 
        {
            using (TextWriter fw = new StreamWriter(saveDirectory() + @"TicketNumeratorLog.txt", true))
            {
                fw.Write(DateTime.Now.ToString());
                fw.Write(" --- ");
                fw.Write(message);
                fw.WriteLine();
                fw.Close();
            }
        }
        /// <summary>
        /// The returned path ends in a backslash, which the callers rely on when they append a bare
        /// file name.
        /// </summary>
        static private string saveDirectory()
        {
            String docsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TicketNumerator\";
            if (!Directory.Exists(docsPath))
                Directory.CreateDirectory(docsPath);
            return docsPath;
        }


        /// <summary>
        /// Writes a multi-line block framed by " --- " lines to a separate debug file; ctrl, its
        /// HeaderText and exception are all dereferenced, so none may be null.
        /// </summary>
        public static void writeHeaderDebugLog(TicketNumerator.staticHeaderControl ctrl, RectangleF headerAreaRectangle, RectangleF brushAreaRectangle, Exception exception)
        {
            using (TextWriter fw = new StreamWriter(saveDirectory() + @"TicketNumeratorDebug.txt", true))
            {
                fw.Write(" --- ");
                fw.WriteLine();
                fw.Write(DateTime.Now.ToString());
                fw.WriteLine();
                fw.Write("Control Name: ");
                fw.Write(ctrl.Name.ToString());
                fw.WriteLine();
                fw.Write("Control Size: ");
                fw.Write(ctrl.Size.ToString());
                fw.WriteLine();
                fw.Write("Control Text: ");
                fw.Write(ctrl.HeaderText.ToString());
                fw.WriteLine();
                fw.Write("HRect");
                fw.Write(headerAreaRectangle.Size.ToString());
                fw.WriteLine();
                fw.Write("bRect");
                fw.Write(brushAreaRectangle.Size.ToString());
                fw.WriteLine();
                fw.Write("Exception:");
                fw.Write(exception.Message.ToString());
                fw.WriteLine();
                fw.Write(" --- ");
                fw.WriteLine();
                fw.Close();
            }

        }

    }
}
