// Stand-in for Aspose.Email's MAPI classes (a paid library whose licence key is not to be had):
// MapiMessage, MapiMessageFlags and MapiAttachment, with only the members that LanvaTor calls, read
// from the MIME message that MimeKit parsed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Mapi
{
    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 0x1,
        MSGFLAG_HASATTACH = 0x10
    }

    public sealed class MapiAttachment
    {
        private readonly MimePart part;

        internal MapiAttachment(MimePart part)
        {
            this.part = part;
        }

        public string DisplayName
        {
            get { return this.part.FileName ?? "attachment"; }
        }

        public string FileName
        {
            get { return this.DisplayName; }
        }

        public void Save(string path)
        {
            using (FileStream file = File.Create(path))
            {
                this.part.Content.DecodeTo(file);
            }
        }
    }

    public sealed class MapiMessage
    {
        private readonly MailMessage mail;

        private MapiMessage(MailMessage mail)
        {
            this.mail = mail;
            this.Attachments = mail.Mime.Attachments.OfType<MimePart>().Select(p => new MapiAttachment(p)).ToList();
            string status = mail.Mime.Headers["Status"] ?? string.Empty;
            int mozillaStatus;
            int.TryParse(mail.Mime.Headers["X-Mozilla-Status"], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out mozillaStatus);
            if (status.Contains("R") || (mozillaStatus & 0x1) != 0)
            {
                this.Flags |= MapiMessageFlags.MSGFLAG_READ;
            }
            if (this.Attachments.Count > 0)
            {
                this.Flags |= MapiMessageFlags.MSGFLAG_HASATTACH;
            }
        }

        /// <summary>
        /// Only the read and has-attachment bits are ever set in this stub: the first from the
        /// Status or X-Mozilla-Status header, the second from the attachment count. Aspose's Flags
        /// holds the message's MAPI message flags property, which can carry other bits.
        /// </summary>
        public MapiMessageFlags Flags { get; private set; }

        public List<MapiAttachment> Attachments { get; private set; }

        public DateTime DeliveryTime
        {
            get { return this.mail.Date; }
        }

        public string SenderName
        {
            get { return MailMessage.DisplayNames(this.mail.Mime.From); }
        }

        public string DisplayTo
        {
            get { return MailMessage.DisplayNames(this.mail.Mime.To); }
        }

        public string DisplayCc
        {
            get { return MailMessage.DisplayNames(this.mail.Mime.Cc); }
        }

        public string DisplayBcc
        {
            get { return MailMessage.DisplayNames(this.mail.Mime.Bcc); }
        }

        public string Subject
        {
            get { return this.mail.Subject; }
        }

        public string BodyHtml
        {
            get { return this.mail.BodyHtml(); }
        }

        /// <summary>
        /// The text of the message as an RTF document; an HTML-only message gives its text without
        /// the tags.
        /// </summary>
        public string BodyRtf
        {
            get
            {
                string text = this.mail.Mime.TextBody;
                if (text == null)
                {
                    text = Regex.Replace(this.BodyHtml, "<(script|style)\\b.*?</\\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, "<br\\s*/?>|</(p|div|h[1-6]|li|tr)>", "\n", RegexOptions.IgnoreCase);
                    text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
                }
                StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20 ");
                foreach (char c in text.Replace("\r", string.Empty))
                {
                    if (c == '\\' || c == '{' || c == '}')
                    {
                        rtf.Append('\\').Append(c);
                    }
                    else if (c == '\n')
                    {
                        rtf.Append("\\par\n");
                    }
                    else if (c > 127)
                    {
                        rtf.Append("\\u").Append((int)(short)c).Append('?');
                    }
                    else
                    {
                        rtf.Append(c);
                    }
                }
                return rtf.Append('}').ToString();
            }
        }

        public static MapiMessage FromMailMessage(MailMessage mail)
        {
            return new MapiMessage(mail);
        }

        public void Save(string path, SaveOptions options)
        {
            this.mail.Save(path, options);
        }
    }
}
