/*
 * Sends HTML e-mail through SmtpClient with inline images carried as linked resources, encrypts
 * PDFs with a password, and logs send failures to a dated text file. The three send methods follow
 * the same path: ConfigureSendMail may switch the process to TLS 1.2, a MailMessage is filled from
 * the address and attachment lists, ConvertEmailBodyToAlternateView rewrites image tags into cid:
 * references, credentials are chosen by host, and the message is sent. They differ only in failure
 * reporting (log file, ref string, or nothing) and in whether report images are appended.
 * ServicePointManager.SecurityProtocol is the one piece of state they share, and it is
 * process-wide.
 */
using iTextSharp.text.pdf;
using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.IO;

namespace NotificationServiceBLL
{
    public static class ExtentionMethods
    {
        public static string ReportPath { get; set; }
        /// <summary>
        /// SMTP with Embeded images in body
        /// </summary>
        public static bool SendMailWithEmbeddedImages(List<MailAddress> to, List<MailAddress> bcc, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody, string imagePhysicalPath, string userName, string from, string password, string displayName, string portNo, string serverName, bool enableSsl)
        {
            // Every failure inside, such as a null serverName or mailBody, a malformed from
            // address or a non-numeric port, is caught below, so callers see false rather than an
            // exception.
            try
            {
                // This runs before the client connects because the protocol setting must be in
                // place when the TLS session opens.
                ConfigureSendMail(serverName);
                using (SmtpClient smtpClient = new SmtpClient(serverName))
                {
                    MailMessage mailMessage = new MailMessage();
                    mailMessage.From = new MailAddress(from, displayName);
                    // Null address lists are skipped, and empty ones add nothing, so a message
                    // with no recipients at all only fails when Send runs.
                    if (to != null)
                    {
                        foreach (MailAddress mto in to)
                        {
                            mailMessage.To.Add(mto);
                        }
                    }
                    if (bcc != null)
                    {
                        foreach (MailAddress mbcc in bcc)
                        {
                            mailMessage.Bcc.Add(mbcc);
                        }
                    }
                    if (cc != null)
                    {
                        foreach (MailAddress mcc in cc)
                        {
                            mailMessage.CC.Add(mcc);
                        }
                    }
                    if (attachments != null)
                    {
                        foreach (Attachment item in attachments)
                        {
                            mailMessage.Attachments.Add(item);
                        }
                    }

                    // An empty reportPath means no report images are added, so only the tags
                    // already in mailBody become linked resources.
                    AlternateView alterNateViewHtml = ConvertEmailBodyToAlternateView(mailBody, imagePhysicalPath, string.Empty);
                    // An empty Body makes Mono's SmtpClient send the view with its linked images,
                    // which it leaves out of a lone alternate view when Body is null.
                    mailMessage.Body = string.Empty;
                    mailMessage.AlternateViews.Add(alterNateViewHtml);
                    mailMessage.Subject = subject;
                    mailMessage.IsBodyHtml = true;

                    // This match is exact and case-sensitive, unlike ConfigureSendMail, which
                    // trims and lowercases, so a host in different case falls to the user name and
                    // password branch.
                    if (serverName == "smtp.sendgrid.net")
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential("apikey", "YOUR_SENDGRID_API_KEY");
                    }
                    else if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                    {
                        // Credentials are replaced only when both user name and password are
                        // non-empty; otherwise the client keeps its default credential settings.
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential(userName, password);
                    }
                    // Convert.ToInt32 throws FormatException on non-numeric text, which the catch
                    // turns into false.
                    smtpClient.Port = Convert.ToInt32(portNo);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.EnableSsl = enableSsl;
                    // Timeout is in milliseconds, so Int32.MaxValue lets Send wait about 24.8 days
                    // for the server.
                    smtpClient.Timeout = Int32.MaxValue;
                    smtpClient.Send(mailMessage);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // If writing the log file itself throws, that exception leaves this catch and
                // reaches the caller instead of false.
                CreateErrorFileAndWritErro(ex, " In Sendmail on Time:  ");
                return false;
            }

        }
        /// <summary>
        /// SMTP with Embeded images in body, returning the failure reason
        /// </summary>
        public static bool SendMailWithEmbeddedImages(this List<MailAddress> to, List<MailAddress> bcc, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody, string imagePhysicalPath, string userName, string from, string password, string displayName, string portNo, string serverName, ref string reasonError, bool enableSsl)
        {
            try
            {
                ConfigureSendMail(serverName);
                using (SmtpClient smtpClient = new SmtpClient(serverName))
                {
                    MailMessage mailMessage = new MailMessage();
                    mailMessage.From = new MailAddress(from, displayName);
                    if (to != null)
                    {
                        foreach (MailAddress mto in to)
                        {
                            mailMessage.To.Add(mto);
                        }
                    }
                    if (bcc != null)
                    {
                        foreach (MailAddress mbcc in bcc)
                        {
                            mailMessage.Bcc.Add(mbcc);
                        }
                    }
                    if (cc != null)
                    {
                        foreach (MailAddress mcc in cc)
                        {
                            mailMessage.CC.Add(mcc);
                        }
                    }
                    if (attachments != null && attachments.Count > 0)
                    {
                        foreach (Attachment item in attachments)
                        {
                            mailMessage.Attachments.Add(item);
                        }
                    }

                    AlternateView alterNateViewHtml = ConvertEmailBodyToAlternateView(mailBody, imagePhysicalPath, string.Empty);
                    // An empty Body makes Mono's SmtpClient send the view with its linked images,
                    // which it leaves out of a lone alternate view when Body is null.
                    mailMessage.Body = string.Empty;
                    mailMessage.AlternateViews.Add(alterNateViewHtml);
                    mailMessage.Subject = subject;
                    mailMessage.IsBodyHtml = true;

                    if (serverName == "smtp.sendgrid.net")
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential("apikey", "YOUR_SENDGRID_API_KEY");
                    }
                    else if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential(userName, password);
                    }
                    smtpClient.Port = Convert.ToInt32(portNo);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.EnableSsl = enableSsl;
                    smtpClient.Timeout = Int32.MaxValue;
                    smtpClient.Send(mailMessage);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exception.ToString gives the type, message, inner exceptions and stack trace,
                // not only the message.
                reasonError = ex.ToString();
                return false;
            }

        }
        /// <summary>
        /// For the two listed hosts the comparison trims and ignores case, then sets
        /// SecurityProtocol to TLS 1.2 alone for the whole process, which also affects every later
        /// connection in it; other hosts leave the setting as it is. A null serverName throws here.
        /// </summary>
        private static void ConfigureSendMail(string serverName)
        {
            if (serverName.Trim().ToLower() == "smtp.office365.com".ToLower() || serverName.Trim().ToLower() == "outlook.office365.com".ToLower())
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            }
        }
        /// <summary>
        /// SMTP with Embeded images in body and with attach report
        /// </summary>
        public static bool SendMailWithEmbeddedImagesWithAttachReport(List<MailAddress> to, List<MailAddress> bcc, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody, string imagePhysicalPath, string userName, string from, string password, string displayName, string portNo, string serverName, string reportPath, bool enableSsl)
        {
            try
            {
                ConfigureSendMail(serverName);
                using (SmtpClient smtpClient = new SmtpClient(serverName))
                {
                    MailMessage mailMessage = new MailMessage();
                    mailMessage.From = new MailAddress(from, displayName);
                    if (to != null)
                    {
                        foreach (MailAddress mto in to)
                        {
                            mailMessage.To.Add(mto);
                        }
                    }
                    if (bcc != null)
                    {
                        foreach (MailAddress mbcc in bcc)
                        {
                            mailMessage.Bcc.Add(mbcc);
                        }
                    }
                    if (cc != null)
                    {
                        foreach (MailAddress mcc in cc)
                        {
                            mailMessage.CC.Add(mcc);
                        }
                    }
                    if (attachments != null)
                    {
                        foreach (Attachment item in attachments)
                        {
                            mailMessage.Attachments.Add(item);
                        }
                    }

                    // A non-empty reportPath makes the body helper append the two report images to
                    // the body.
                    AlternateView alterNateViewHtml = ConvertEmailBodyToAlternateView(mailBody, imagePhysicalPath, reportPath);
                    // An empty Body makes Mono's SmtpClient send the view with its linked images,
                    // which it leaves out of a lone alternate view when Body is null.
                    mailMessage.Body = string.Empty;
                    mailMessage.AlternateViews.Add(alterNateViewHtml);
                    mailMessage.Subject = subject;
                    mailMessage.IsBodyHtml = true;

                    if (serverName == "smtp.sendgrid.net")
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential("apikey", "YOUR_SENDGRID_API_KEY");
                    }
                    else if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new System.Net.NetworkCredential(userName, password);
                    }
                    smtpClient.Port = Convert.ToInt32(portNo);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.EnableSsl = enableSsl;
                    smtpClient.Timeout = Int32.MaxValue;
                    smtpClient.Send(mailMessage);
                    return true;
                }
            }
            catch (Exception)
            {
                // The exception is discarded here, with no log entry and no reason text, so false
                // is the only sign of failure.
                return false;
            }
        }

        #region EmbeddedInLine image helpers
        /// <summary>
        /// Scans the body for each &lt;img tag, rewrites its quoted src into a cid: reference and
        /// attaches the file as a linked resource, then optionally appends two fixed report images.
        /// A null body throws at the first IndexOf, which the calling send method catches.
        /// </summary>
        private static AlternateView ConvertEmailBodyToAlternateView(string body, string physicalPath,string reportPath)
        {
            var imagesIndex = 0;
            var linkedResources = new List<LinkedResource>();

            while (imagesIndex != -1)
            {
                // Each search starts at the previous tag position plus one, so each tag is visited
                // once, in order.
                imagesIndex = body.IndexOf("<img", imagesIndex, StringComparison.OrdinalIgnoreCase);
                if (imagesIndex == -1)
                {
                    break;
                }

                // The first "src" at or after the tag start is taken, matched without regard to
                // case.
                var srcIndex = body.IndexOf("src", imagesIndex, StringComparison.OrdinalIgnoreCase);

                if (srcIndex > -1)
                {

                    // Skips the five characters of src=" so pathStartIndex lands on the first
                    // character of the path. For <img src="a.jpg"> with 's' at 5, pathStartIndex is
                    // 10, the 'a'.
                    var pathStartIndex = srcIndex + 5;

                    // The path ends at the next double quote after its start.
                    var pathEndIndex = body.IndexOf("\"", pathStartIndex, StringComparison.OrdinalIgnoreCase);

                    if (pathEndIndex > -1)
                    {
                        // For <img src="a.jpg">, pathStartIndex is 10 and pathEndIndex is 15, so
                        // the length is 5 and imagePath is "a.jpg".
                        var imagePath = body.Substring(pathStartIndex, pathEndIndex - pathStartIndex);

                        // The content id comes from the src position in the current text, so the
                        // example tag with 's' at 5 becomes "pic5".
                        var picName = "pic" + srcIndex.ToString();

                        // Replaces only this tag's path, so each tag gets its own content id. The
                        // body length changes, and later searches run on the edited text.
                        body = body.Substring(0, pathStartIndex) + "cid:" + picName + body.Substring(pathEndIndex);

                        // Only the file name of src is kept and appended to physicalPath, so
                        // physicalPath needs its trailing separator: "C:\img\" with src
                        // "images/a.jpg" gives "C:\img\a.jpg". Every image is typed image/jpeg,
                        // whatever its extension.
                        var picResource = new LinkedResource(physicalPath + Path.GetFileName(imagePath), "image/jpeg")
                        {
                            ContentId = picName
                        };

                        linkedResources.Add(picResource);
                    }
                }

                // The edit only touches text after pathStartIndex, so imagesIndex still points at
                // this tag's start, and stepping one past it makes the next search find the next
                // tag.
                imagesIndex++;

            }
            // When reportPath is set, two images are added after the scan, so they are not
            // themselves rewritten by it.
            if (!string.IsNullOrEmpty(reportPath))
            {
                // Replace changes every "</div>", so each closing div gets this paragraph; a body
                // with no "</div>" gets no reference, but the resource is still attached.
                body = body.Replace("</div>", "<p><img src='cid:picConvert' /></p></div>");
                // Path.GetFileName on a bare name returns it unchanged, so the file is reportPath,
                // a backslash, then BirthDate.png.
                var picResCoonvert = new LinkedResource(reportPath + "\\" + Path.GetFileName("BirthDate.png"), "image/jpeg")
                {
                    ContentId = "picConvert"
                };
                linkedResources.Add(picResCoonvert);
                // Running after the first Replace puts the signature paragraph after the first
                // image inside each div.
                body = body.Replace("</div>", "<p style='direction: ltr'><img src='cid:picSignature' /></p></div>");
                var picResSignature = new LinkedResource(reportPath + "\\" + Path.GetFileName("Signature.png"), "image/jpeg")
                {
                    ContentId = "picSignature"
                };
                linkedResources.Add(picResSignature);
            }


            // A null encoding leaves the library's default in place; the view is marked text/html
            // so the cid: references are read as HTML.
            var alterNateViewHtml = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
            // The resources go on the view, not on the message, so the cid: references in this
            // view resolve to them.
            alterNateViewHtml.LinkedResources.AddRange(linkedResources);
            return alterNateViewHtml;
        }
        /// <summary>
        /// Protect PDF file with password.
        /// </summary>
        /// <returns>Protected PDF file.</returns>
        public static byte[] ProtectPDF(this Stream originalPdf, String password)
        {
            // Encrypt writes the protected PDF into this buffer; the caller gets a copy of its
            // bytes and owns the source stream.
            using (MemoryStream protectedStream = new MemoryStream())
            {
                // With true the encryption is 128-bit; the same password is used as user and owner
                // password, and printing, copying and editing are not allowed, only screen-reader
                // access.
                PdfEncryptor.Encrypt(new PdfReader(originalPdf),
                                     protectedStream,
                                     true,
                                     password,
                                     password,
                                     PdfWriter.ALLOW_SCREENREADERS);


                // MemoryStream.ToArray returns the contents even after the stream has been closed.
                return protectedStream.ToArray();
            }
        }
        #endregion EmbeddedInLine
        #region Create And Write Erroro In Error File
        /// <summary>
        /// Appends one entry per failure to the day's file: a line break, the exception text, the
        /// caller's label, the current time, and another line break. For example, the send path
        /// writes the exception, then " In Sendmail on Time:  ", then the time.
        /// </summary>
        private static void CreateErrorFileAndWritErro(Exception ex, string asyncError)
        {
            StreamWriter sw;
            // One file per local date under BaseDirectory\Error. That folder is created when it
            // is missing.
            string physicalPath = "\\Error\\Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"; // must Backslash in path
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\Error");
            // Both branches write the same text; the first creates the file for a new day, the
            // second opens the existing file in append mode.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + physicalPath))
            {
                sw = File.CreateText(AppDomain.CurrentDomain.BaseDirectory + physicalPath);
                // A null exception contributes nothing because of the null-conditional, so the
                // entry holds only the label and time.
                sw.Write("\r\n" + ex?.ToString() + asyncError + DateTime.Now.ToString() + "\r\n");
                sw.Close();
            }
            else
            {
                sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + physicalPath, true);
                sw.Write("\r\n" + ex?.ToString() + asyncError + DateTime.Now.ToString() + "\r\n");
                sw.Close();
            }
        }
        #endregion Create And Write Erroro In Error File
    }
}
