// Replacement for the outside mail library (Aspose.Email), which no registry serves: only the
// members this program calls. The MIME work hands on to MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
    /// <summary>A mail message over a MimeKit message.</summary>
    public class MailMessage : IDisposable
    {
        internal MimeMessage Mime;

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
            Attachments = new AttachmentCollection(this);
        }

        public static MailMessage Load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return new MailMessage(MimeMessage.Load(stream));
        }

        public void Save(string path, SaveOptions options)
        {
            // MSG output throws in this stub, unlike Aspose.Email, which saves the message as an
            // Outlook MSG file when given MsgSaveOptions.
            if (options is MsgSaveOptions)
                throw new NotSupportedException("Outlook MSG output is not part of this replacement.");
            using (FileStream stream = File.Create(path))
                Mime.WriteTo(stream);
        }

        public Mime.HeaderCollection Headers { get { return new Mime.HeaderCollection(Mime.Headers); } }

        public string Subject { get { return Mime.Subject; } set { Mime.Subject = value; } }

        public string Body { get { return Mime.TextBody ?? Mime.HtmlBody ?? string.Empty; } }

        internal string HtmlBody { get { return Mime.HtmlBody; } }

        /// <summary>The charset that text parts are written in from now on.</summary>
        public Encoding BodyEncoding
        {
            // The getter always gives UTF-8 in this stub, whatever was set or loaded, unlike
            // Aspose.Email, which reports the message's own body encoding.
            get { return Encoding.UTF8; }
            set
            {
                foreach (TextPart part in Mime.BodyParts.OfType<TextPart>().Where(p => !p.IsAttachment))
                    part.SetText(value, part.Text);
            }
        }

        public DateTime Date { get { return Mime.Date.LocalDateTime; } }

        public MailAddress From { get { return MailAddress.From(Mime.From.Mailboxes.FirstOrDefault()); } }

        public MailAddressCollection To { get { return new MailAddressCollection(Mime.To); } }

        public MailAddressCollection CC { get { return new MailAddressCollection(Mime.Cc); } }

        public AttachmentCollection Attachments { get; private set; }

        public void Dispose()
        {
        }
    }

    public class MailAddress
    {
        internal MailAddress(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        internal static MailAddress From(MailboxAddress mailbox)
        {
            return mailbox == null ? null : new MailAddress(mailbox.Address, mailbox.Name);
        }

        public string Address { get; private set; }

        internal string DisplayName { get; private set; }

        /// <summary>The part of the address before the '@'.</summary>
        public string User { get { return Address.Split('@')[0]; } }

        /// <summary>A single address reads as a list of one.</summary>
        public int Count { get { return 1; } }

        public MailAddress this[int index]
        {
            get { if (index != 0) throw new ArgumentOutOfRangeException("index"); return this; }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Address : DisplayName + " <" + Address + ">";
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        internal MailAddressCollection(InternetAddressList list)
            : base(list.Mailboxes.Select(MailAddress.From))
        {
        }

        public override string ToString()
        {
            return string.Join(", ", this.Select(a => a.ToString()));
        }
    }

    /// <summary>An attachment: a part of a loaded message, or a file to add.</summary>
    public class Attachment
    {
        internal MimeEntity Entity;

        internal Attachment(MimeEntity entity)
        {
            Entity = entity;
        }

        public Attachment(string path)
        {
            MimePart part = new MimePart(MimeTypes.GetMimeType(path));
            part.Content = new MimeContent(new MemoryStream(File.ReadAllBytes(path)));
            part.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
            part.ContentTransferEncoding = ContentEncoding.Base64;
            part.FileName = Path.GetFileName(path);
            Entity = part;
        }

        public string Name
        {
            get { return Entity.ContentDisposition?.FileName ?? Entity.ContentType.Name; }
        }

        public ContentType ContentType { get { return new ContentType(Entity.ContentType.MimeType); } }

        /// <summary>Writes the attachment's decoded bytes to the file.</summary>
        public void Save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                MimePart part = Entity as MimePart;
                if (part != null)
                    part.Content.DecodeTo(stream);
                else
                    ((MessagePart)Entity).Message.WriteTo(stream);
            }
        }
    }

    public class ContentType
    {
        internal ContentType(string mediaType)
        {
            MediaType = mediaType;
        }

        public string MediaType { get; private set; }
    }

    /// <summary>The attachments of one message; changes go to the message itself.</summary>
    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly MailMessage owner;

        internal AttachmentCollection(MailMessage owner)
        {
            this.owner = owner;
        }

        public int Count { get { return owner.Mime.Attachments.Count(); } }

        public void Add(Attachment attachment)
        {
            Multipart mixed = owner.Mime.Body as Multipart;
            if (mixed == null || mixed.ContentType.MediaSubtype != "mixed")
            {
                mixed = new Multipart("mixed");
                if (owner.Mime.Body != null)
                    mixed.Add(owner.Mime.Body);
                owner.Mime.Body = mixed;
            }
            mixed.Add(attachment.Entity);
        }

        /// <summary>Takes every attachment part out of the message.</summary>
        public void Clear()
        {
            List<MimeEntity> attachments = owner.Mime.Attachments.ToList();
            List<KeyValuePair<Multipart, MimeEntity>> found = new List<KeyValuePair<Multipart, MimeEntity>>();
            MimeIterator iterator = new MimeIterator(owner.Mime);
            while (iterator.MoveNext())
            {
                if (attachments.Contains(iterator.Current) && iterator.Parent is Multipart)
                    found.Add(new KeyValuePair<Multipart, MimeEntity>((Multipart)iterator.Parent, iterator.Current));
            }
            foreach (KeyValuePair<Multipart, MimeEntity> pair in found)
                pair.Key.Remove(pair.Value);
            if (owner.Mime.Body != null && attachments.Contains(owner.Mime.Body))
                owner.Mime.Body = new TextPart("plain") { Text = string.Empty };
        }

        public IEnumerator<Attachment> GetEnumerator()
        {
            return owner.Mime.Attachments.Select(a => new Attachment(a)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SaveOptions
    {
        public static readonly SaveOptions DefaultEml = new SaveOptions();
    }

    public enum MailMessageSaveType { OutlookMessageFormatUnicode }

    /// <summary>Outlook MSG output: a plain stand-in, not rebuilt (Save refuses it).</summary>
    public class MsgSaveOptions : SaveOptions
    {
        /// <summary>
        /// saveType is ignored in this stub; in Aspose.Email it chooses which MSG format variant is
        /// written.
        /// </summary>
        public MsgSaveOptions(MailMessageSaveType saveType)
        {
        }

        public bool PreserveOriginalDates { get; set; }
    }
}

namespace Aspose.Email.Mime
{
    public class HeaderCollection
    {
        private readonly MimeKit.HeaderList headers;

        internal HeaderCollection(MimeKit.HeaderList headers)
        {
            this.headers = headers;
        }

        public int Count { get { return headers.Count; } }

        public string GetKey(int index)
        {
            return headers[index].Field;
        }

        public string[] GetValues(string name)
        {
            return headers.Where(h => string.Equals(h.Field, name, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value).ToArray();
        }
    }
}
