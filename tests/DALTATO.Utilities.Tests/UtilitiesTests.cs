using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DALTATO.Utilities;
using Models.Base;
using Tests.Shared;
using Xunit;

namespace DALTATO.Utilities.Tests
{
    public class CurrencyNumberingTests
    {
        [Theory]
        [InlineData(1234.5, Languages.English, "us", "one thousand two hundred and thirty-four American Dollars and fifty Cents")]
        [InlineData(12.05, Languages.English, "sa", "twelve Saudi Riyals and five Halalahs")]
        [InlineData(3.5, Languages.English, "kw", "three Kuwaiti Dinars and five hundred Fils")]
        [InlineData(1234.5, Languages.Arabic, "sa", "ألف و مئتان و أربعة و ثلاثون ريال سعودي و خمسون هللة")]
        [InlineData(7, Languages.Arabic, "xx", "سبعة دولار أمريكي")]
        public void AmountInWords(decimal amount, Languages language, string country, string words)
        {
            Assert.Equal(words, CurrencyNumbering.Convert(amount, (int)language, country));
        }
    }

    public class DateTimeUtilitiesTests
    {
        [Fact]
        public void HijriAndGregorianConvertBothWays()
        {
            Assert.Equal("1438/09/25", DateTimeUtilities.ConvertDateToHijri(new DateTime(2017, 6, 20)));
            Assert.Equal("2017-06-20", DateTimeUtilities.ConvertDateToGregorianJS("1438/9/25"));
            Assert.Equal((short)1438, DateTimeUtilities.ConvertYearToHijri(new DateTime(2017, 6, 20)));
        }

        [Theory]
        [InlineData("1438-09-25")]
        [InlineData("38/09/25")]
        [InlineData("1438/13/01")]
        [InlineData(null)]
        public void MalformedHijriGivesEmpty(string hijri)
        {
            Assert.Equal(string.Empty, DateTimeUtilities.ConvertDateToGregorianJS(hijri));
        }

        [Fact]
        public void UnknownCalendarGivesEmpty()
        {
            Assert.Equal("", DateTimeUtilities.ConvertDateCalendar(DateTime.Today, "X", "en-us", "d"));
        }

        [Fact]
        public void SubtractHijriDatesCountsOnlyLaterFirstDate()
        {
            Assert.Equal(3, DateTimeUtilities.SubtractHijriDates("14380928", "14380925"));
            Assert.Equal(0, DateTimeUtilities.SubtractHijriDates("14380925", "14380930"));
        }

        [Fact]
        public void YearAndMonthComeFromTheHijriTextWhenHijri()
        {
            DateTimeUtilities.GetYearMonthFromDate(true, DateTime.Today, "1438/9/25", out var year, out var month);
            Assert.Equal((1438, 9), (year, month));
            DateTimeUtilities.GetYearMonthFromDate(false, new DateTime(2017, 6, 20), null, out year, out month);
            Assert.Equal((2017, 6), (year, month));
        }
    }

    public class FilesTests
    {
        [Fact]
        public void LogLineIsAppendedToTheDayFile()
        {
            FileStreamWriter.CreateDeleteFolder();
            FileStreamWriter.WriteLineToStreamWriter("salary run", "Audit");
            FileStreamWriter.WriteLineExceptionToStreamWriter(new Exception("outer", new Exception("inner")), "Audit");
            var text = File.ReadAllText(string.Format("{0}/Audit {1:yyyy-MM-dd}.txt", FileStreamWriter.LogFilePath, DateTime.Now));
            Assert.Contains("salary run", text);
            Assert.Contains("outer" + Environment.NewLine + "inner", text);
        }

        [Fact]
        public void LinesLoggedAtOnceFromManyThreadsAreAllWritten()
        {
            FileStreamWriter.CreateDeleteFolder();
            var name = "Parallel" + Guid.NewGuid().ToString("N");
            Parallel.For(0, 200, i => FileStreamWriter.WriteLineToStreamWriter("line " + i + ";", name));
            var text = File.ReadAllText(string.Format("{0}/{1} {2:yyyy-MM-dd}.txt", FileStreamWriter.LogFilePath, name, DateTime.Now));
            Assert.All(Enumerable.Range(0, 200), i => Assert.Contains("line " + i + ";", text));
        }

        [Fact]
        public void ErrorAndInfoFilesAreWrittenUnderTheBaseDirectory()
        {
            WriteUtilitiesFiles.CreateErrorFileAndWritErrors(new Exception("boom"), "async:");
            WriteUtilitiesFiles.CreateInfoFileAndWritePlay((int)eIntervalType.Days, "next:", 1);
            var day = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Contains("boom", File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\Error\\Error" + day + ".txt"));
            Assert.Contains("next:" + DateTime.Now.AddDays(1).Date, File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\Info\\Info" + day + ".txt"));
        }

        [Fact]
        public void ExcelFileIsSavedFromBase64AndEmptyInputSavesNothing()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var path = ExcelFile.SaveExcelFileFromBase64(Convert.ToBase64String(new byte[] { 80, 75, 3, 4 }), folder, "book.xlsx");
            Assert.Equal(new byte[] { 80, 75, 3, 4 }, File.ReadAllBytes(path));
            Assert.Equal(string.Empty, ExcelFile.SaveExcelFileFromByteArray(new byte[0], folder, "book.xlsx"));
        }
    }

    public class EmailHelperTests
    {
        [Fact]
        public void MailWithEmbeddedImageReachesTheSmtpServer()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName + "/";
            File.WriteAllBytes(folder + "logo.jpg", new byte[] { 255, 216, 255, 217 });
            using (var smtp = new SmtpSink())
            {
                var settings = new EmailSettings { Host = "127.0.0.1", Port = smtp.Port, FromAddress = "hr@localhost", DisplayName = "HR" };
                var sent = EmailHelper.SendMailWithEmbeddedImages(settings, new List<MailAddress> { new MailAddress("emp@localhost") }, null, new List<Attachment> { new Attachment(new MemoryStream(new byte[] { 37, 80, 68, 70 }), "payslip.pdf") },
                    "Payslip", "<p>Hello</p><img src=\"images/logo.jpg\" />", folder, false);
                Assert.True(sent);
                var message = smtp.WaitForMessage();
                Assert.Contains("Subject: Payslip", message);
                Assert.Contains("cid:pic", message);
                Assert.Contains("content-id: <pic", message.ToLowerInvariant());
                Assert.Contains("payslip.pdf", message);
            }
        }

        [Fact]
        public void ImageUsedTwiceIsEmbeddedAtEachTag()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName + "/";
            File.WriteAllBytes(folder + "logo.jpg", new byte[] { 255, 216, 255, 217 });
            using (var smtp = new SmtpSink())
            {
                var settings = new EmailSettings { Host = "127.0.0.1", Port = smtp.Port, FromAddress = "hr@localhost", DisplayName = "HR" };
                Assert.True(EmailHelper.SendMailWithEmbeddedImages(settings, new List<MailAddress> { new MailAddress("emp@localhost") }, null, null,
                    "Payslip", "<img src=\"images/logo.jpg\" /><p>Hello</p><img src=\"images/logo.jpg\" />", folder, false));
                var message = smtp.WaitForMessage().ToLowerInvariant();
                Assert.Equal(2, Regex.Matches(message, "content-id: <pic").Count);
            }
        }
    }
}
