// Replacement for the outside mail library's mboxrd reader and writer (Aspose.Email): only the
// members this program calls. Messages are cut at "From " lines here; MimeKit parses each one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;

        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        private static bool IsSeparator(byte[] line, int offset)
        {
            return line.Length >= offset + 5 && Encoding.ASCII.GetString(line, offset, 5) == "From ";
        }

        private byte[] ReadLine()
        {
            List<byte> line = new List<byte>();
            int value;
            while ((value = stream.ReadByte()) != -1)
            {
                line.Add((byte)value);
                if (value == '\n')
                    break;
            }
            return line.Count == 0 ? null : line.ToArray();
        }

        /// <summary>Counts the messages from here to the end; the position is kept.</summary>
        public int GetTotalItemsCount()
        {
            long start = stream.Position;
            int count = 0;
            bool content = false;
            byte[] line;
            while ((line = ReadLine()) != null)
            {
                if (IsSeparator(line, 0))
                    count++;
                else if (count == 0 && line.Any(b => !char.IsWhiteSpace((char)b)))
                    content = true;
            }
            stream.Position = start;
            return count == 0 && content ? 1 : count;
        }

        /// <summary>
        /// Reads the next message, or null when no message text is left. The stream is left right
        /// after the message: at the next "From " line, or at the end.
        /// </summary>
        public MailMessage ReadNextMessage()
        {
            MemoryStream message = new MemoryStream();
            bool any = false;
            int blank = 0;
            while (true)
            {
                long start = stream.Position;
                byte[] line = ReadLine();
                if (line == null)
                    break;
                if (IsSeparator(line, 0))
                {
                    if (any)
                    {
                        stream.Position = start;
                        break;
                    }
                    continue;
                }
                any = true;
                // mboxrd: ">From ", ">>From " ... lose one '>'.
                int quotes = line.TakeWhile(b => b == '>').Count();
                int skip = quotes > 0 && IsSeparator(line, quotes) ? 1 : 0;
                message.Write(line, skip, line.Length - skip);
                blank = line.All(c => c == '\r' || c == '\n') ? line.Length : 0;
            }
            if (!any)
                return null;
            // The blank line before a "From " line belongs to the mbox, not to the message.
            message.SetLength(message.Length - blank);
            message.Position = 0;
            return new MailMessage(MimeMessage.Load(message));
        }

        public void Dispose()
        {
            if (!leaveOpen)
                stream.Dispose();
        }
    }

    public class MboxrdStorageWriter : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;

        public MboxrdStorageWriter(string path, bool leaveOpen)
            : this(File.Create(path), false)
        {
        }

        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        /// <summary>Writes a "From " line, the message with its "From " lines quoted, a blank line.</summary>
        public void WriteMessage(MailMessage message)
        {
            MailboxAddress sender = message.Mime.From.Mailboxes.FirstOrDefault();
            string separator = "From " + (sender != null ? sender.Address : "MAILER-DAEMON") + " "
                + message.Mime.Date.UtcDateTime.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n";
            MemoryStream body = new MemoryStream();
            message.Mime.WriteTo(FormatOptions.Default, body);
            StringBuilder text = new StringBuilder(separator);
            StreamReader reader = new StreamReader(new MemoryStream(body.ToArray()), Encoding.GetEncoding(28591));
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.TrimStart('>').StartsWith("From "))
                    text.Append('>');
                text.Append(line).Append('\n');
            }
            text.Append('\n');
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            stream.Flush();
            if (!leaveOpen)
                stream.Dispose();
        }
    }
}
