/*
 * Converts a fixed list of messages by passing each one to the shared Write, using the folder and
 * format that the base dialog's Export button supplies.
 */
using System.Collections.Generic;
using Aspose.Email.Mapi;

namespace LanvaTor
{
    /// <summary>
    /// Writes the checked messages in a chosen format to a chosen folder.
    /// </summary>
    internal sealed class BatchMessageDialog : MailExportForm
    {
        private readonly List<MapiMessage> messages;

        public BatchMessageDialog(List<MapiMessage> messages)
        {
            this.messages = messages;
            this.Name = "BatchMessageDialog";
            this.Text = "Convert " + messages.Count.ToString() + " checked messages";
        }

        protected override int Export(string folder, int format)
        {
            foreach (MapiMessage message in messages)
            {
                Write(message, folder, format);
            }
            // Reports the full count. A Write that fails throws out of the loop first, and any
            // files already written stay on disk.
            return messages.Count;
        }
    }
}
