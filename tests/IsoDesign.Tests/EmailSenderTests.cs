/*
 * Tests EmailSender.SendMail against a small fake SMTP server on the loopback interface. The first
 * test opens a listener on a port the system chooses and points the static SmtpHost and SmtpPort
 * at it. A background task then answers each SMTP command and records the whole session, and the
 * test checks recipients, subject and attachment name in that transcript. The second test frees a
 * port before sending, so nothing answers and SendMail has to return false.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using IsoDesign;
using Xunit;

namespace IsoDesign.Tests
{
    public class EmailSenderTests
    {
        /// <summary>A one-mail SMTP listener on 127.0.0.1: returns the envelope and the data it got.</summary>
        private static async Task<string> ReceiveOneMail(TcpListener listener)
        {
            using TcpClient client = await listener.AcceptTcpClientAsync();
            using NetworkStream stream = client.GetStream();
            // ASCII with CRLF line ends matches SMTP, and AutoFlush sends each reply at once; a
            // buffered reply would leave the client waiting and both sides would hang.
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            StringBuilder received = new StringBuilder();
            // The client waits for this 220 greeting before sending its first command, so the
            // greeting must come before the read loop.
            await writer.WriteLineAsync("220 test");
            string line;
            while ((line = await reader.ReadLineAsync()) != null)
            {
                received.AppendLine(line);
                // After the 354 reply, every line up to a lone "." is message content (headers,
                // body, encoded attachment) and goes into the transcript. The "." itself is not
                // recorded, and a null line ends the loop when the client disconnects.
                if (line.StartsWith("DATA"))
                {
                    await writer.WriteLineAsync("354 go");
                    while ((line = await reader.ReadLineAsync()) != "." && line != null)
                        received.AppendLine(line);
                    await writer.WriteLineAsync("250 ok");
                }
                else if (line.StartsWith("QUIT"))
                {
                    await writer.WriteLineAsync("221 bye");
                    // Leaving the loop after 221 makes the task finish with the transcript rather
                    // than wait for the client to close.
                    break;
                }
                else
                    await writer.WriteLineAsync("250 ok");
            }
            return received.ToString();
        }

        [Fact]
        public async Task SendMail_DeliversMessageWithCopyAndAttachment()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            EmailSender.SmtpHost = "127.0.0.1";
            EmailSender.SmtpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The receiving task is started before the synchronous SendMail call, so the
            // connection is accepted while SendMail runs.
            Task<string> server = ReceiveOneMail(listener);

            MemoryStream project = new MemoryStream(Encoding.UTF8.GetBytes("{\"Name\":\"P1\"}"));
            bool sent = EmailSender.SendMail("user@example.com", "support@example.com", "Send position", "Company", project, "supportPosition.isoprj");
            string mail = await server;
            listener.Stop();

            Assert.True(sent);
            Assert.Contains("RCPT TO:<support@example.com>", mail);
            // Both addresses appear as envelope recipients, so the first address receives a copy.
            Assert.Contains("RCPT TO:<user@example.com>", mail);
            Assert.Contains("Subject: Send position", mail);
            Assert.Contains("supportPosition.isoprj", mail);
        }

        [Fact]
        public void SendMail_ReturnsFalseWhenNoServerAnswers()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping the listener frees the port, so the connection is refused.
            listener.Stop();
            EmailSender.SmtpHost = "127.0.0.1";
            EmailSender.SmtpPort = freePort;

            Assert.False(EmailSender.SendMail("", "registration@example.com", "Registration", "Body", null, ""));
        }
    }
}
