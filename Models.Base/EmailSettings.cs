using System.Net;
using System.Net.Mail;

namespace Models.Base
{
    /// <summary>
    /// The SMTP server and sender that mails go through.
    /// </summary>
    public class EmailSettings
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public bool EnableSsl { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string FromAddress { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// A relay such as SendGrid is signed in to with the user name and password; otherwise the
        /// server is used without signing in.
        /// </summary>
        public SmtpClient ToSmtpClient(bool isSendGrid)
        {
            var client = new SmtpClient(Host, Port) { EnableSsl = EnableSsl, DeliveryMethod = SmtpDeliveryMethod.Network };
            if (isSendGrid)
            {
                client.Credentials = new NetworkCredential(UserName, Password);
            }
            return client;
        }
    }
}
