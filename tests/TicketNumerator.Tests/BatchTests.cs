/*
 * Runs the built program as its own process under Mono, with a job saved as XML, then checks what
 * the program leaves behind. On success that is numbered copies next to the source PDFs; on
 * failure it is entries appended to the program's log file. Save writes the engine to job.nsx, and
 * that path is given to RunProgram as the first argument. RunProgram blocks until the process
 * ends, so the asserts see finished output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PdfSharp.Drawing;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// The command line job: TicketNumerator.exe JOB.nsx -source PDF-or-folder [-startnumber N] [-range N].
    /// </summary>
    public class BatchTests
    {
        static void RunProgram(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TicketNumerator.exe");
            // Arguments are joined with spaces, so callers quote each path themselves.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args));
            info.UseShellExecute = false;
            // Turns on Mono's IO path mapping for the child process only.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Waits two minutes at most. A program that never exits fails the test here instead of
            // hanging the run.
            using (Process process = Process.Start(info))
                Assert.True(process.WaitForExit(120000));
        }

        static string LogFile
        {
            // The log sits under the user's application data folder and is shared by every run, so
            // tests read only what they append.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TicketNumerator", "TicketNumeratorLog.txt"); }
        }

        static string Save(engine job, string folder)
        {
            string nsx = Path.Combine(folder, "job.nsx");
            using (StreamWriter writer = new StreamWriter(nsx))
                new XmlSerializer(typeof(engine)).Serialize(writer, job);
            return nsx;
        }

        [Fact]
        public void FolderOfPdfsIsNumberedWithTheSavedJob()
        {
            string folder = TestPdfs.TempFolder();
            string source = Path.Combine(folder, "source");
            Directory.CreateDirectory(source);
            TestPdfs.Artwork(Path.Combine(source, "a.pdf"), 255, 142, 1, "FRONT");
            TestPdfs.Artwork(Path.Combine(source, "b.pdf"), 255, 142, 1, "FRONT");
            // Neither a file of another kind nor an earlier run's output is numbered.
            File.WriteAllText(Path.Combine(source, "notes.txt"), "notes");
            TestPdfs.Artwork(Path.Combine(source, "old_1_NUMBERED.pdf"), 255, 142, 1);

            // The saved job is 2 by 2 with range 4, but the start number and range given on the
            // command line take over, as the asserts show.
            engine job = TestPdfs.Job(2, 2, 4);
            job.prefixstring = "N-";
            job.sunkennoughts = true;
            job.useMasterPage = true;
            // One imported page, so each source PDF serves as front artwork.
            job.frontMasterPage.ImportedPages.Add(new ImportedPageInPDF());
            // Adds a second number position, so every ticket carries two numbers.
            job.createStamp(60, 40, 0, XStringFormats.BaseLineRight, 10, job.Ticket.arrayofstamps);
            string nsx = Save(job, folder);

            RunProgram("\"" + nsx + "\"", "-source", "\"" + source + "\"", "-startnumber", "95", "-range", "8");

            // Each output is named after its source plus the running count of files numbered, and
            // is written next to its source.
            string first = TestPdfs.Text(Path.Combine(source, "a_1_NUMBERED.pdf"));
            string second = TestPdfs.Text(Path.Combine(source, "b_2_NUMBERED.pdf"));
            // Range 95 to 102 pads to three digits; two positions on each of 4 tickets a sheet.
            Assert.Contains("N-095", first);
            Assert.Contains("N-102", first);
            Assert.Contains("FRONTA", first);
            Assert.Equal(16, System.Text.RegularExpressions.Regex.Matches(second, @"N-\d{3}").Count);
            // Ordinal order keeps the listing the same under any culture. Only the two new files
            // are added to the folder.
            Assert.Equal(new[] { "a.pdf", "a_1_NUMBERED.pdf", "b.pdf", "b_2_NUMBERED.pdf", "notes.txt", "old_1_NUMBERED.pdf" },
                Directory.GetFiles(source).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
        }

        [Fact]
        public void MissingJobFileAndBadRangeAreLogged()
        {
            string folder = TestPdfs.TempFolder();
            TestPdfs.Artwork(Path.Combine(folder, "a.pdf"), 255, 142, 1);
            string missing = Path.Combine(folder, "missing.nsx");

            // The log is shared and appended to, so only the text past its length before this test
            // is read.
            int before = File.Exists(LogFile) ? File.ReadAllText(LogFile).Length : 0;

            RunProgram("\"" + missing + "\"", "-source", "\"" + folder + "\"");
            // The range cannot be read as a number, and this run logs the general message instead
            // of the missing-file one.
            RunProgram("\"" + missing + "\"", "-source", "\"" + folder + "\"", "-range", "many");
            // Artwork that is no PDF fails the numbering itself.
            string other = TestPdfs.TempFolder(), broken = Path.Combine(other, "broken.pdf");
            File.WriteAllText(broken, "not a pdf");
            engine job = TestPdfs.Job(1, 1, 1);
            job.useMasterPage = true;
            job.frontMasterPage.ImportedPages.Add(new ImportedPageInPDF());
            // Here the job exists and the source is a single file, so the failure comes from
            // reading it as a PDF.
            RunProgram("\"" + Save(job, other) + "\"", "-source", "\"" + broken + "\"");

            // The entries, each from its first line (a message may run on over more).
            string[] lines = File.ReadAllText(LogFile).Substring(before).Split('\n').Where(l => l.Contains(" --- ")).ToArray();
            Assert.Equal(3, lines.Length);
            Assert.Contains(missing, lines[0]);
            Assert.Contains("Please check that the .NSX file exists", lines[0]);
            Assert.Contains("(Please check that your file paths are accurate and that your range and startnumber values are correct.)", lines[1]);
            Assert.Contains("PDF", lines[2]);
            // The runs over this folder fail and write no output beside a.pdf.
            Assert.Equal(new[] { "a.pdf" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
        }
    }
}
