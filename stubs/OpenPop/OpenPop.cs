// Stand-in for the OpenPop POP3 client library, which isn't served here: only the members the attendance program
// calls, handing the work on to MailKit (POP3) and MimeKit (messages). Message numbers are 1-based as in OpenPop;
// deletions are committed when the client disconnects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using MailKit.Security;

namespace OpenPop.Pop3.Exceptions
{
    /// <summary>
    /// Maps the OpenPop client calls onto a MailKit POP3 client and wraps MimeKit messages. MailKit
    /// socket, timeout and authentication failures are turned into the OpenPop exception types.
    /// </summary>
    public class PopClientException : Exception { public PopClientException(string message, Exception inner) : base(message, inner) { } }
    public class PopServerNotFoundException : PopClientException { public PopServerNotFoundException(string m, Exception i) : base(m, i) { } }
    public class InvalidLoginException : PopClientException { public InvalidLoginException(Exception i) : base("Invalid login", i) { } }
    public class LoginDelayException : PopClientException { public LoginDelayException(Exception i) : base("Login delay", i) { } }
}

namespace OpenPop.Pop3
{
    using OpenPop.Pop3.Exceptions;

    public enum AuthenticationMethod { Auto, UsernameAndPassword, Apop, CramMd5 }

    public class Pop3Client : IDisposable
    {
        readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        public void Connect(string hostname, int port, bool useSsl, int receiveTimeout, int sendTimeout, RemoteCertificateValidationCallback certificateValidator)
        {
            // One timeout covers both directions here, the larger of the two, unlike OpenPop,
            // which sets the receive and send timeouts separately.
            client.Timeout = Math.Max(receiveTimeout, sendTimeout);
            if (certificateValidator != null) client.ServerCertificateValidationCallback = certificateValidator;
            try { client.Connect(hostname, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None); }
            catch (SocketException e) { throw new PopServerNotFoundException("Server not found", e); }
            catch (TimeoutException e) { throw new PopServerNotFoundException("Server not found", e); }
        }

        public void Authenticate(string username, string password, AuthenticationMethod authenticationMethod)
        {
            // UsernameAndPassword: plain USER/PASS as OpenPop sends it, no SASL
            if (authenticationMethod == AuthenticationMethod.UsernameAndPassword) client.AuthenticationMechanisms.Clear();
            // Apop and CramMd5 get no handling of their own in this stub: they go through
            // MailKit's own choice of mechanism, unlike OpenPop, which uses the method asked for.
            try { client.Authenticate(username, password); }
            catch (AuthenticationException e) when (e.Message.IndexOf("[IN-USE]", StringComparison.OrdinalIgnoreCase) >= 0 || e.Message.IndexOf("[LOGIN-DELAY]", StringComparison.OrdinalIgnoreCase) >= 0)
            { throw new LoginDelayException(e); }
            catch (AuthenticationException e) { throw new InvalidLoginException(e); }
        }

        public int GetMessageCount() => client.Count;

        public OpenPop.Mime.Message GetMessage(int messageNumber) => new OpenPop.Mime.Message(client.GetMessage(messageNumber - 1));

        public void DeleteMessage(int messageNumber) => client.DeleteMessage(messageNumber - 1);

        public void Disconnect() { if (client.IsConnected) client.Disconnect(true); }

        public void Dispose() { Disconnect(); client.Dispose(); }
    }
}

namespace OpenPop.Mime
{
    public class Message
    {
        public OpenPop.Mime.Header.MessageHeader Headers { get; }
        readonly MimeKit.MimeMessage message;

        public Message(MimeKit.MimeMessage message) { this.message = message; Headers = new OpenPop.Mime.Header.MessageHeader(message); }

        public MessagePart FindFirstPlainTextVersion() => Find("plain");
        public MessagePart FindFirstHtmlVersion() => Find("html");

        MessagePart Find(string subtype)
        {
            var part = message.BodyParts.OfType<MimeKit.TextPart>().FirstOrDefault(p => p.ContentType.IsMimeType("text", subtype) && !p.IsAttachment);
            return part == null ? null : new MessagePart(part);
        }
    }

    public class MessagePart
    {
        readonly MimeKit.TextPart part;
        public MessagePart(MimeKit.TextPart part) { this.part = part; }
        public string GetBodyAsText() => part.Text;
    }
}

namespace OpenPop.Mime.Header
{
    public class RfcMailAddress
    {
        public System.Net.Mail.MailAddress MailAddress { get; }
        public RfcMailAddress(MimeKit.MailboxAddress address) { MailAddress = address == null ? null : new System.Net.Mail.MailAddress(address.Address, address.Name); }
    }

    public class Received
    {
        public DateTime Date { get; }
        public Received(string value)
        {
            // the date follows the last ';' of a Received header; OpenPop gives dates in UTC
            int i = value.LastIndexOf(';');
            Date = i >= 0 && MimeKit.Utils.DateUtils.TryParse(value.Substring(i + 1).Trim(), out var d) ? d.UtcDateTime : DateTime.MinValue;
        }
    }

    public class MessageHeader
    {
        public string MessageId { get; }
        public DateTime DateSent { get; }
        public RfcMailAddress From { get; }
        public string Subject { get; }
        public List<Received> Received { get; }

        public MessageHeader(MimeKit.MimeMessage m)
        {
            MessageId = m.MessageId;
            DateSent = m.Date.UtcDateTime;
            From = new RfcMailAddress(m.From.Mailboxes.FirstOrDefault());
            Subject = m.Subject;
            Received = m.Headers.Where(h => h.Id == MimeKit.HeaderId.Received).Select(h => new Received(h.Value)).ToList();
        }
    }
}
