using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// The rules that the numbering rests on, through engine.doNumbering and calcfunctions.
    /// </summary>
    [Collection("Ui")]
    public class NumberingTests
    {
        [Fact]
        public void EachCollationModeNumbersItsOwnWay()
        {
            engine job = TestPdfs.Job(2, 2, 8);

            // Single collated: each cut stack runs in order, so sheet 1 holds 1, 3, 5, 7.
            job.collationOption = 1;
            List<int[]> single = TestPdfs.Numbers(TestPdfs.Number(job));
            Assert.Equal(new[] { new[] { 1, 3, 5, 7 }, new[] { 2, 4, 6, 8 } }, single);

            // Repeating piles: one sheet a number, every ticket on it the same.
            job.collationOption = 2;
            List<int[]> piles = TestPdfs.Numbers(TestPdfs.Number(job));
            Assert.Equal(Enumerable.Range(1, 8).Select(n => new[] { n, n, n, n }), piles);

            // Uncollated: the numbers run across the sheet, then on to the next.
            job.collationOption = 3;
            job.startnumber = 95;
            List<int[]> uncollated = TestPdfs.Numbers(TestPdfs.Number(job));
            Assert.Equal(new[] { new[] { 95, 96, 97, 98 }, new[] { 99, 100, 101, 102 } }, uncollated);
        }

        [Fact]
        public void PageCountRoundsTheRangeToWholeSheets()
        {
            // A remainder of up to half a sheet is filled up to a whole sheet.
            PageRangeandCountStruct small = calcfunctions.calcpagecount(4, 10);
            Assert.Equal(12, small.pagerange);
            Assert.Equal(3, small.pagecount);
            // A larger remainder still gives the one sheet more, filled up to a whole sheet too.
            Assert.Equal(3, calcfunctions.calcpagecount(4, 11).pagecount);
            Assert.Equal(12, calcfunctions.calcpagecount(4, 11).pagerange);
            Assert.Equal(2, calcfunctions.calcpagecount(4, 8).pagecount);
        }

        [Fact]
        public void NamedSheetSizeIsPortraitInPoints()
        {
            Assert.Equal(new System.Drawing.Size(1417, 2004), PageSizeConverter.ToSize(PageSize.B2));
        }

        [Fact]
        public void TicketsAreCentredOnTheSheetPlusTheCustomOffset()
        {
            Assert.Equal(20, calcfunctions.calccentredoffsets(50, 3, 200, 5, 0));
            Assert.Equal(27.5, calcfunctions.calccentredoffsets(50, 3, 200, 5, 7.5));
            Assert.Equal(-5, calcfunctions.calccentredoffsets(70, 3, 200, 0, 0));
        }

        [Fact]
        public void UnitsConvertToPointsAndBack()
        {
            string units = Properties.Settings.Default.units;
            try
            {
                Properties.Settings.Default.units = "Millimetres";
                Assert.Equal(28.345, calcfunctions.convertUnit(10));
                Assert.Equal(10, calcfunctions.convertUnitBack(28.345));
                Properties.Settings.Default.units = "Inches";
                Assert.Equal(72, calcfunctions.convertUnit(1));
                Properties.Settings.Default.units = "Points";
                Assert.Equal(5, calcfunctions.convertUnit(5));
            }
            finally
            {
                Properties.Settings.Default.units = units;
            }
        }

        [Fact]
        public void BlanksAndRepeatsFollowEverySheet()
        {
            engine job = TestPdfs.Job(2, 2, 8);
            job.BlanksRepeatsList.Add("Blank");
            job.BlanksRepeatsList.Add("Repeat");

            List<int[]> pages = TestPdfs.Numbers(TestPdfs.Number(job));

            Assert.Equal(new[] { new[] { 1, 3, 5, 7 }, new int[0], new[] { 1, 3, 5, 7 },
                new[] { 2, 4, 6, 8 }, new int[0], new[] { 2, 4, 6, 8 } }, pages);
        }

        [Fact]
        public void ReversedJobStartsWithTheLastSheet()
        {
            engine job = TestPdfs.Job(2, 2, 12);
            job.collationOption = 3;
            job.reversenumber = true;

            List<int[]> pages = TestPdfs.Numbers(TestPdfs.Number(job));

            Assert.Equal(new[] { new[] { 9, 10, 11, 12 }, new[] { 5, 6, 7, 8 }, new[] { 1, 2, 3, 4 } }, pages);

            // Two-sided, each sheet keeps its front before its back.
            engine twoSided = TwoSidedJob(1, 4);
            twoSided.collationOption = 3;
            twoSided.reversenumber = true;
            string pdf = TestPdfs.Number(twoSided);
            Assert.Equal(new[] { "FRONTA", "BACKA", "FRONTA", "BACKA" }, TestPdfs.Pages(pdf).Select(p => p.Contains("FRONTA") ? "FRONTA" : "BACKA"));
            Assert.Equal(new[] { 3, 4 }, TestPdfs.Numbers(pdf)[0]);
        }

        [Fact]
        public void NumbersArePrintedInTheJobsColourNotTheSettingsOne()
        {
            engine job = TestPdfs.Job(1, 1, 1);
            job.color = System.Drawing.Color.Red;
            Assert.NotEqual(job.color, Properties.Settings.Default.colour);

            PdfPage page = PdfReader.Open(TestPdfs.Number(job), PdfDocumentOpenMode.Import).Pages[0];
            string content = string.Concat(Enumerable.Range(0, page.Contents.Elements.Count)
                .Select(i => System.Text.Encoding.ASCII.GetString(page.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue)));
            Assert.Contains("1 0 0 rg", content);
        }

        /// <summary>
        /// A 2 x 1 job over front artwork of that many pages, its first imported, and a one-page
        /// back with a number position of its own.
        /// </summary>
        static engine TwoSidedJob(int frontPages, int range)
        {
            string folder = TestPdfs.TempFolder();
            string front = System.IO.Path.Combine(folder, "front.pdf"), back = System.IO.Path.Combine(folder, "back.pdf");
            TestPdfs.Artwork(front, 255, 142, frontPages, "FRONT");
            TestPdfs.Artwork(back, 255, 142, 1, "BACK");
            engine job = TestPdfs.Job(2, 1, range);
            job.useMasterPage = job.useBackMasterPage = true;
            job.frontMasterPage.filePath = front;
            job.frontMasterPage.ImportedPages.Add(new ImportedPageInPDF());
            job.backMasterPage.filePath = back;
            job.backMasterPage.ImportedPages.Add(new ImportedPageInPDF());
            job.createStamp(5, 5, 0, PdfSharp.Drawing.XStringFormats.BaseLineLeft, 8, job.Ticket.backarrayofstamps);
            return job;
        }

        [Fact]
        public void TwoSidedJobGivesOnePairForEachFrontPageOnEachSheet()
        {
            engine job = TwoSidedJob(2, 4);
            job.collationOption = 3;
            job.frontMasterPage.ImportedPages.Add(new ImportedPageInPDF { PageNumber = 1, IsNumbered = false });

            string pdf = TestPdfs.Number(job);
            string[] pages = TestPdfs.Pages(pdf);
            List<int[]> numbers = TestPdfs.Numbers(pdf);

            // Two sheets, each: numbered front page and its back, then the unnumbered one and its back.
            Assert.Equal(new[] { "FRONTA", "BACKA", "FRONTB", "BACKA", "FRONTA", "BACKA", "FRONTB", "BACKA" },
                pages.Select(p => new[] { "FRONTA", "FRONTB", "BACKA" }.Single(p.Contains)));
            Assert.Equal(new[] { 1, 2 }, numbers[0]);
            Assert.Empty(numbers[2]);
            Assert.Equal(new[] { 3, 4 }, numbers[4]);
        }

        [Fact]
        public void TwoSidedJobKeepsTheBlankAfterItsLastPair()
        {
            engine job = TwoSidedJob(1, 2);
            job.BlanksRepeatsList.Add("Blank");

            string[] pages = TestPdfs.Pages(TestPdfs.Number(job));

            // One sheet: front, back, and the blank as the odd last page.
            Assert.Equal(3, pages.Length);
            Assert.Contains("FRONTA", pages[0]);
            Assert.Contains("BACKA", pages[1]);
            Assert.Equal("", pages[2].Trim());
        }

        [Fact]
        public void BackNumbersInterleaveWithTheFrontsAndRepeatInPairs()
        {
            engine job = TestPdfs.Job(2, 1, 4);
            job.collationOption = 3;
            job.createStamp(5, 5, 0, PdfSharp.Drawing.XStringFormats.BaseLineLeft, 8, job.Ticket.backarrayofstamps);
            job.BlanksRepeatsList.Add("Repeat");

            string pdf = TestPdfs.Number(job);
            string[] pages = TestPdfs.Pages(pdf);
            List<int[]> numbers = TestPdfs.Numbers(pdf);

            // Front 1, back 1, then the pair again, then front 2, back 2 and its repeat.
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 1, 2 }, new[] { 1, 2 }, new[] { 1, 2 },
                new[] { 3, 4 }, new[] { 3, 4 }, new[] { 3, 4 }, new[] { 3, 4 } }, numbers);
            // The back runs its columns the other way, so ticket 1's back lies behind ticket 1.
            Assert.True(pages[0].IndexOf('1') < pages[0].IndexOf('2'));
            Assert.True(pages[1].IndexOf('2') < pages[1].IndexOf('1'));

            // With the back numbers taken off, the same job is one-sided again.
            job.Ticket.backarrayofstamps.Clear();
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 1, 2 }, new[] { 3, 4 }, new[] { 3, 4 } }, TestPdfs.Numbers(TestPdfs.Number(job)));
        }
    }
}
