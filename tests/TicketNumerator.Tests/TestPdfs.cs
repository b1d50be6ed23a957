using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using TicketNumerator;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// Makes jobs and artwork for the tests, and reads the numbers back from a written PDF.
    /// </summary>
    internal static class TestPdfs
    {
        static TestPdfs()
        {
            // As Program.Main does before anything is numbered.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontResolver();
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tn-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>An A4 job of columns x rows tickets, 90 x 50 mm, with one number position.</summary>
        public static engine Job(int columns, int rows, int range)
        {
            engine job = new engine();
            job.thePDFpagesize = PageSize.A4;
            job.Ticket.WidthAsPoints = 255;
            job.Ticket.HeightAsPoints = 142;
            job.horizontalcount = columns;
            job.verticalcount = rows;
            job.range = range;
            job.sunkennoughts = false;
            job.createStamp(10, 15, 0, XStringFormats.BaseLineLeft, 12, job.Ticket.arrayofstamps);
            return job;
        }

        public static string Number(engine job, bool onePageTest = false)
        {
            string file = Path.Combine(TempFolder(), "numbered.pdf");
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            job.doNumbering(worker, onePageTest).Save(file);
            return file;
        }

        /// <summary>
        /// Pages with a word and their letter on them; a trim inset gives each a TrimBox that
        /// far inside, and rotate sets /Rotate.
        /// </summary>
        public static void Artwork(string file, double width, double height, int pages, string word = "ART", double trim = 0, int rotate = 0)
        {
            PdfDocument document = new PdfDocument();
            for (int i = 0; i < pages; i++)
            {
                PdfPage page = document.AddPage();
                page.Width = XUnit.FromPoint(width);
                page.Height = XUnit.FromPoint(height);
                if (trim > 0)
                    page.TrimBox = new PdfRectangle(new XPoint(trim, trim), new XPoint(width - trim, height - trim));
                page.Rotate = rotate;
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                    gfx.DrawString(word + (char)('A' + i), new XFont("DejaVu Sans", 8), XBrushes.Blue, width / 2, height - 10);
            }
            document.Save(file);
        }

        public static string Text(string pdf)
        {
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }

        /// <summary>The text of each page, in page order.</summary>
        public static string[] Pages(string pdf)
        {
            string[] pages = Text(pdf).Split('\f');
            return pages.Take(pages.Length - 1).ToArray();
        }

        /// <summary>The whole numbers printed on each page, sorted.</summary>
        public static List<int[]> Numbers(string pdf)
        {
            return Pages(pdf).Select(p => Regex.Matches(p, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).OrderBy(n => n).ToArray()).ToList();
        }
    }
}
