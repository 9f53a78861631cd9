using System;
using System.IO;
using System.Net.Mail;

namespace IsoDesign
{
    /// <summary>
    /// Sends the program's mails (support request with the project attached, registration request)
    /// through an SMTP server. Host and port come from the environment variables ISODESIGN_SMTP_HOST
    /// and ISODESIGN_SMTP_PORT; without them the server on this machine (localhost:25) is used.
    /// </summary>
    public static class EmailSender
    {
        public static string SmtpHost = Environment.GetEnvironmentVariable("ISODESIGN_SMTP_HOST") ?? "localhost";

        public static int SmtpPort = int.TryParse(Environment.GetEnvironmentVariable("ISODESIGN_SMTP_PORT"), out int port) ? port : 25;

        /// <summary>
        /// The sender's address is also copied; an empty one sends from the program's own address
        /// without a copy. Returns false when the mail could not be sent.
        /// </summary>
        public static bool SendMail(string fromOrCc, string to, string subject, string body, MemoryStream attachment, string attachmentName)
        {
            try
            {
                using (MailMessage mail = new MailMessage())
                using (SmtpClient client = new SmtpClient(SmtpHost, SmtpPort))
                {
                    mail.From = new MailAddress(string.IsNullOrEmpty(fromOrCc) ? "isodesign@" + SmtpHost : fromOrCc);
                    mail.To.Add(to);
                    if (!string.IsNullOrEmpty(fromOrCc))
                        mail.CC.Add(fromOrCc);
                    mail.Subject = subject;
                    mail.Body = body;
                    if (attachment != null)
                    {
                        attachment.Position = 0;
                        mail.Attachments.Add(new Attachment(attachment, attachmentName));
                    }
                    client.Send(mail);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
