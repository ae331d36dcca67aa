using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using System.Text.RegularExpressions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using iTextSharp.text.pdf;
using Tests.Shared;
using Xunit;

namespace NotificationServiceBLL.Tests
{
    public class ExtentionMethodsTests
    {
        [Fact]
        public void MailWithEmbeddedImageAndProtectedPdf_ReachesTheSmtpServer()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
            using (var logo = new Bitmap(4, 4)) logo.Save(folder + "logo.png", ImageFormat.Png);
            File.WriteAllText(folder + "201.rpt", string.Empty);
            var data = new DataSet();
            data.Tables.Add("Employees").Columns.Add("EmployeeCode");
            data.Tables[0].Rows.Add(15);
            Stream pdf;
            using (var report = new ReportDocument())
            {
                report.Load(folder + "201.rpt");
                report.SetDataSource(data);
                pdf = report.ExportToStream(ExportFormatType.PortableDocFormat);
            }
            var attachment = new Attachment(new MemoryStream(pdf.ProtectPDF("198515")), "15-Name-202403.pdf", "application/pdf");

            using (var smtp = new SmtpSink())
            {
                var reason = string.Empty;
                var sent = new List<MailAddress> { new MailAddress("employee@example.com", "Employee") }.SendMailWithEmbeddedImages(
                    null, null, new List<Attachment> { attachment }, "Pay slip", "<div><img src=\"images/logo.png\" /> Dear employee</div>",
                    folder, null, "hr@example.com", null, "HR", smtp.Port.ToString(), "127.0.0.1", ref reason, false);

                Assert.True(sent, reason);
                var message = smtp.WaitForMessage();
                Assert.Contains("src=3D\"cid:pic", message);
                Assert.Matches(new Regex("content-id: <pic[0-9]+>", RegexOptions.IgnoreCase), message);
                var pdfPart = Regex.Match(message, "filename=\"?15-Name-202403\\.pdf.*?\r\n\r\n([A-Za-z0-9+/=\r\n]+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Assert.True(pdfPart.Success, message);
                var received = Convert.FromBase64String(pdfPart.Groups[1].Value.Replace("\r\n", string.Empty));
                Assert.Throws<BadPasswordException>(() => new PdfReader(received));
                Assert.Equal(1, new PdfReader(received, System.Text.Encoding.ASCII.GetBytes("198515")).NumberOfPages);
            }
        }

        [Fact]
        public void MailWithTheSameImageInTwoTags_ReachesTheSmtpServer()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
            using (var logo = new Bitmap(4, 4)) logo.Save(folder + "logo.png", ImageFormat.Png);

            using (var smtp = new SmtpSink())
            {
                var reason = string.Empty;
                var sent = new List<MailAddress> { new MailAddress("employee@example.com") }.SendMailWithEmbeddedImages(
                    null, null, null, "Pay slip", "<div><img src=\"images/logo.png\" /> Dear employee <img src=\"images/logo.png\" /></div>",
                    folder, null, "hr@example.com", null, "HR", smtp.Port.ToString(), "127.0.0.1", ref reason, false);

                Assert.True(sent, reason);
                Assert.Equal(2, Regex.Matches(smtp.WaitForMessage(), "content-id: <pic[0-9]+>", RegexOptions.IgnoreCase).Count);
            }
        }

        [Fact]
        public void SendMail_ToAnUnreachableServer_ReturnsFalseWithTheReason()
        {
            var reason = string.Empty;
            var sent = new List<MailAddress> { new MailAddress("employee@example.com") }.SendMailWithEmbeddedImages(
                null, null, null, "Subject", "<p>Body</p>", "", null, "hr@example.com", null, "HR", "1", "127.0.0.1", ref reason, false);

            Assert.False(sent);
            Assert.Contains("SmtpException", reason);
        }
    }
}
