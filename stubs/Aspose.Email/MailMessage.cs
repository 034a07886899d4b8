// Stand-in for Aspose.Email (a paid library whose licence key is not to be had): MailMessage,
// MailAddress, SaveOptions and License, with only the members that LanvaTor calls. MimeKit reads and
// writes the MIME, MsgKit writes the .msg files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
    public sealed class License
    {
        /// <summary>
        /// Holds no key and lifts nothing.
        /// </summary>
        public void SetLicense(string licenseName)
        {
        }
    }

    public sealed class MailAddress
    {
        internal MailAddress(MailboxAddress mailbox)
        {
            this.DisplayName = mailbox == null ? string.Empty : mailbox.Name ?? string.Empty;
            this.Address = mailbox == null ? string.Empty : mailbox.Address ?? string.Empty;
        }

        public string DisplayName { get; private set; }

        public string Address { get; private set; }
    }

    public sealed class SaveOptions
    {
        internal enum SaveFormat
        {
            Eml,
            Msg,
            Html,
            Mhtml
        }

        private SaveOptions(SaveFormat format)
        {
            this.Format = format;
        }

        internal SaveFormat Format { get; private set; }

        public static SaveOptions DefaultEml { get; } = new SaveOptions(SaveFormat.Eml);

        public static SaveOptions DefaultMsg { get; } = new SaveOptions(SaveFormat.Msg);

        public static SaveOptions DefaultHtml { get; } = new SaveOptions(SaveFormat.Html);

        public static SaveOptions DefaultMhtml { get; } = new SaveOptions(SaveFormat.Mhtml);
    }

    public sealed class MailMessage
    {
        internal MailMessage(MimeMessage mime)
        {
            this.Mime = mime;
        }

        internal MimeMessage Mime { get; private set; }

        public MailAddress From
        {
            get { return new MailAddress(this.Mime.From.Mailboxes.FirstOrDefault()); }
        }

        public List<MailAddress> To
        {
            get { return this.Mime.To.Mailboxes.Select(m => new MailAddress(m)).ToList(); }
        }

        public string Subject
        {
            get { return this.Mime.Subject; }
        }

        public DateTime Date
        {
            get { return this.Mime.Date.DateTime; }
        }

        /// <summary>
        /// Loads a message file: .emlx holds a line with the message's byte count, the message and
        /// a property list; any other file is read as one MIME message.
        /// </summary>
        public static MailMessage Load(string path)
        {
            if (!string.Equals(Path.GetExtension(path), ".emlx", StringComparison.OrdinalIgnoreCase))
            {
                return new MailMessage(MimeMessage.Load(path));
            }
            byte[] bytes = File.ReadAllBytes(path);
            int start = Array.IndexOf(bytes, (byte)'\n') + 1;
            int length = int.Parse(Encoding.ASCII.GetString(bytes, 0, start).Trim());
            return new MailMessage(MimeMessage.Load(new MemoryStream(bytes, start, Math.Min(length, bytes.Length - start))));
        }

        public void Save(string path, SaveOptions options)
        {
            switch (options.Format)
            {
                case SaveOptions.SaveFormat.Eml:
                    this.Mime.WriteTo(path);
                    break;
                case SaveOptions.SaveFormat.Msg:
                    using (MemoryStream eml = new MemoryStream())
                    using (FileStream msg = File.Create(path))
                    {
                        this.Mime.WriteTo(eml);
                        eml.Position = 0;
                        MsgKit.Converter.ConvertEmlToMsg(eml, msg);
                    }
                    break;
                case SaveOptions.SaveFormat.Html:
                    File.WriteAllText(path, this.HtmlPage());
                    break;
                default:
                    this.SaveMhtml(path);
                    break;
            }
        }

        internal string TextBody()
        {
            return this.Mime.TextBody ?? string.Empty;
        }

        /// <summary>
        /// The HTML body, or the text body made HTML where the message has none.
        /// </summary>
        internal string BodyHtml()
        {
            return this.Mime.HtmlBody ?? "<html><body><pre>" + WebUtility.HtmlEncode(this.TextBody()) + "</pre></body></html>";
        }

        internal static string DisplayNames(InternetAddressList list)
        {
            return string.Join("; ", list.Mailboxes.Select(m => string.IsNullOrEmpty(m.Name) ? m.Address : m.Name));
        }

        /// <summary>
        /// A page with a header block above the body, as the HTML and MHTML files hold it.
        /// </summary>
        private string HtmlPage()
        {
            StringBuilder page = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>");
            page.Append(WebUtility.HtmlEncode(this.Subject)).Append("</title></head><body><table>");
            string[,] headers =
            {
                { "From", this.Mime.From.ToString() },
                { "To", this.Mime.To.ToString() },
                { "Cc", this.Mime.Cc.ToString() },
                { "Date", this.Mime.Date.ToString("R") },
                { "Subject", this.Subject }
            };
            for (int i = 0; i < headers.GetLength(0); i++)
            {
                page.Append("<tr><th align=\"left\">").Append(headers[i, 0]).Append(":</th><td>").Append(WebUtility.HtmlEncode(headers[i, 1])).Append("</td></tr>");
            }
            return page.Append("</table><hr>").Append(this.BodyHtml()).Append("</body></html>").ToString();
        }

        /// <summary>
        /// Writes the page as multipart/related, with the message's inline parts beside it, in CRLF
        /// line ends.
        /// </summary>
        private void SaveMhtml(string path)
        {
            MultipartRelated related = new MultipartRelated();
            related.Add(new TextPart("html") { Text = this.HtmlPage() });
            foreach (MimePart part in this.Mime.BodyParts.OfType<MimePart>().Where(p => !p.IsAttachment && p.ContentId != null))
            {
                related.Add(part);
            }
            MimeMessage page = new MimeMessage(this.Mime.From, this.Mime.To, this.Subject ?? string.Empty, related);
            page.Cc.AddRange(this.Mime.Cc);
            page.Date = this.Mime.Date;
            FormatOptions format = FormatOptions.Default.Clone();
            format.NewLineFormat = NewLineFormat.Dos;
            page.WriteTo(format, path);
        }
    }
}
