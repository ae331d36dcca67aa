/*
 * Sends an HTML email through an SMTP client built from EmailSettings, with optional recipients,
 * copies and attachments. When an image folder is given, the body's img tags are rewritten to cid:
 * references. Each referenced file from that folder is then attached as a linked resource of an
 * HTML alternate view, so the images travel inside the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.IO;
using Models.Base;

namespace DALTATO.Utilities
{
    public static class EmailHelper
    {
        /// <summary>
        /// Returns true once Send completes; the method has no catch, so send failures surface as
        /// exceptions rather than false. Null lists are skipped.
        /// </summary>
        public static bool SendMailWithEmbeddedImages(EmailSettings emailSettings, List<MailAddress> to, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody, string imagePhysicalPath, bool isSendGrid = true)
        {
            // isSendGrid is passed through to ToSmtpClient; the client is disposed when the method
            // returns or throws.
            using (SmtpClient client = emailSettings.ToSmtpClient(isSendGrid))
            {

                // Initialize the MailMessage object
                MailMessage mailMessage = new MailMessage
                {
                    From = new MailAddress(emailSettings.FromAddress, emailSettings.DisplayName)
                };

                if (to != null)
                {
                    foreach (MailAddress to1 in to)
                    {
                        mailMessage.To.Add(to1);
                    }
                }

                if (cc != null)
                {
                    foreach (MailAddress cc1 in cc)
                    {
                        mailMessage.CC.Add(cc1);
                    }
                }

                if (attachments != null)
                {
                    foreach (Attachment attachment in attachments)
                    {
                        mailMessage.Attachments.Add(attachment);
                    }
                }

                if (!string.IsNullOrEmpty(imagePhysicalPath))
                {
                    AlternateView view = ConvertEmailBodyToAlternateView(mailBody, imagePhysicalPath);
                    // An empty Body makes Mono's SmtpClient send the view with its linked images,
                    // which it leaves out of a lone alternate view when Body is null.
                    mailMessage.Body = string.Empty;
                    mailMessage.AlternateViews.Add(view);
                }
                else
                {
                    mailMessage.Body = mailBody;
                }


                mailMessage.Subject = subject;
                // This flag applies to Body; the alternate view carries its own text/html type.
                mailMessage.IsBodyHtml = true;

                // Send the Mail
                client.Send(mailMessage);
                return true;
            }
        }

        /// <summary>
        /// physicalPath is joined to file names directly, so it must end with a path separator.
        /// Every image is attached as image/jpeg whatever its file type.
        /// </summary>
        private static AlternateView ConvertEmailBodyToAlternateView(string body, string physicalPath)
        {
            var indexStart = 0;
            var resourcesList = new List<LinkedResource>();
            do
            {
                // The search runs case-insensitively from the current position, so "<IMG" is found
                // too.
                indexStart = body.IndexOf("<img", indexStart, StringComparison.OrdinalIgnoreCase);
                if (indexStart == -1)
                    break;

                var srcIndex = body.IndexOf("src", indexStart, StringComparison.OrdinalIgnoreCase);
                if (srcIndex > -1)
                {
                    //start index of path after quote sign
                    var pathStartIndex = srcIndex + 5;
                    // The path is assumed to start right after src=" with no spaces, five
                    // characters past "src", and it runs to the next double quote.
                    var pathEndIndex = body.IndexOf("\"", pathStartIndex, StringComparison.OrdinalIgnoreCase);

                    if (pathEndIndex > -1)
                    {
                        var path = body.Substring(pathStartIndex, pathEndIndex - pathStartIndex);
                        // The id is the position of "src" in the body, which differs for each tag.
                        // For <img src="a/logo.png"> at the start of the body, src is at 5, the id
                        // is pic5 and the file read is physicalPath + "logo.png".
                        var id = "pic" + srcIndex;
                        // Only the path of this tag is rewritten, so a repeated image is
                        // handled again at each of its tags.
                        body = body.Remove(pathStartIndex, path.Length).Insert(pathStartIndex, "cid:" + id);

                        //only the file name of "path" is used, taken from the physical path folder
                        var image = new LinkedResource(physicalPath + Path.GetFileName(path), "image/jpeg")
                        {
                            ContentId = id
                        };
                        resourcesList.Add(image);
                    }
                }
                // Moving one past the found "<img" makes the next search find the following tag;
                // the rewrite only changed text after this position, so the index stays valid.
                indexStart++;
            } while (true);

            // The view is built from the rewritten body, so its cid: ids match the ContentId of
            // each linked resource added below.
            AlternateView av = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
            foreach (var linkedResource in resourcesList)
            {
                av.LinkedResources.Add(linkedResource);
            }

            return av;
        }
    }
}
