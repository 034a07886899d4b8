// Stand-in for Aspose.Email's mboxrd reader (a paid library whose licence key is not to be had):
// splits an mbox file at its "From " lines, takes one '>' off each ">From " line, and hands each
// message to MimeKit.
using System.IO;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public sealed class MboxrdStorageReader : System.IDisposable
    {
        private readonly Stream stream;

        private readonly bool leaveOpen;

        private bool started;

        private bool ended;

        /// <summary>
        /// Reads the mbox in the stream; disposing the reader closes the stream unless leaveOpen.
        /// </summary>
        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        public void Dispose()
        {
            if (!this.leaveOpen)
            {
                this.stream.Dispose();
            }
        }

        /// <summary>
        /// Counts the messages from the start of the stream, then goes back to where reading was.
        /// A stream that does not open with a "From " line holds none.
        /// </summary>
        public int GetTotalItemsCount()
        {
            long position = this.stream.Position;
            this.stream.Position = 0;
            int count = 0;
            byte[] line;
            while ((line = this.ReadLine()) != null && (count > 0 || IsFromLine(line, 0)))
            {
                if (IsFromLine(line, 0))
                {
                    count++;
                }
            }
            this.stream.Position = position;
            return count;
        }

        /// <summary>
        /// Gives the next message, or null at the end or where the stream is no mbox.
        /// </summary>
        public MailMessage ReadNextMessage()
        {
            if (!this.started)
            {
                this.started = true;
                byte[] first = this.ReadLine();
                this.ended = first == null || !IsFromLine(first, 0);
            }
            if (this.ended)
            {
                return null;
            }
            MemoryStream message = new MemoryStream();
            byte[] line;
            byte[] previous = null;
            while ((line = this.ReadLine()) != null && !IsFromLine(line, 0))
            {
                if (previous != null)
                {
                    message.Write(previous, 0, previous.Length);
                }
                int escape = 0;
                while (escape < line.Length && line[escape] == '>')
                {
                    escape++;
                }
                previous = line;
                if (escape > 0 && IsFromLine(line, escape))
                {
                    previous = new byte[line.Length - 1];
                    System.Array.Copy(line, 1, previous, 0, previous.Length);
                }
            }
            // The blank line before the next "From " line separates the messages.
            bool separator = line != null && previous != null && (previous[0] == '\n' || (previous[0] == '\r' && previous.Length == 2));
            if (previous != null && !separator)
            {
                message.Write(previous, 0, previous.Length);
            }
            this.ended = line == null;
            message.Position = 0;
            return new MailMessage(MimeMessage.Load(message));
        }

        private static bool IsFromLine(byte[] line, int start)
        {
            return line.Length >= start + 5 && line[start] == 'F' && line[start + 1] == 'r' && line[start + 2] == 'o' && line[start + 3] == 'm' && line[start + 4] == ' ';
        }

        private byte[] ReadLine()
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = this.stream.ReadByte()) != -1)
            {
                line.WriteByte((byte)b);
                if (b == '\n')
                {
                    break;
                }
            }
            return line.Length == 0 ? null : line.ToArray();
        }
    }
}
