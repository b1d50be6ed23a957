/*
 * Starts the program either as a window or as a batch run with no window. Main sets up WinForms
 * rendering and chooses where PdfSharp gets its fonts, then startApplication inspects the command
 * line. With at least two user arguments it parses the flags and hands them to batchController,
 * logging any failure through LogWriter; otherwise it opens Form1.
 */
using System;
using System.Windows.Forms;

namespace TicketNumerator
{
    static class Program
    {
        private static string _dataDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // On Windows NT the PDF library reads the installed Windows fonts directly; on any
            // other platform it is given the FontResolver instead.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                PdfSharp.Fonts.GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            else
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new FontResolver();
            startApplication();
        }
        /// <summary>
        /// Sets both the UI culture, which decides the resource strings that load, and the
        /// formatting culture of the current thread to the given culture name.
        /// </summary>
        static void setLang(string langForDebug)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langForDebug); System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(langForDebug);
        }

        static void startApplication()
        {
            // GetCommandLineArgs puts the executable path at index 0, so Length > 2 means at least
            // two user arguments, and args[1] is the first of them.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 2)
            {
                try
                {
                    string sFile = "";

                    // The start file is taken by position from the first user argument, with no
                    // check on whether it is itself one of the flags.
                    string startFile = args[1];
                    int? startNumber = null;
                    int? range = null;

                    // Each flag consumes the following argument through ++i. A flag in the last
                    // position makes args[++i] read past the end and raise
                    // IndexOutOfRangeException, and a non-numeric number raises FormatException;
                    // both are caught below. Unrecognised arguments, including the executable path
                    // at index 0, are skipped.
                    for (int i = 0; i != args.Length; i++)
                    {
                        string s = args[i];
                        if (s == "-source")
                            sFile = args[++i];
                        else if (s == "-startnumber")
                            startNumber = int.Parse(args[++i]);
                        else if (s == "-range")
                            range = int.Parse(args[++i]);
                    }

                    // Nothing more is done with the controller after construction, and batch mode
                    // never opens the window.
                    new batchController(sFile, startFile, startNumber, range);
                }
                catch (ArgumentException ae)
                {
                    LogWriter.writeLog(ae.Message + " (Please check that your file paths are accurate and that your range and startnumber values are correct.)");

                }
                catch (FormatException fe)
                {
                    LogWriter.writeLog(fe.Message + " (Please check that your file paths are accurate and that your range and startnumber values are correct.)");
                }
                catch (IndexOutOfRangeException ie)
                {
                    LogWriter.writeLog(ie.Message + "(Please check your range and startnumber values are correct)");
                }
                catch (Exception e)
                {
                    // Any other failure, such as an overflow in int.Parse, is both logged and
                    // written to the console.
                    LogWriter.writeLog(e.Message);
                    Console.WriteLine(e.Message);
                }
            }
            else
            {
                Application.Run(new Form1());
            }
        }
    }
}
