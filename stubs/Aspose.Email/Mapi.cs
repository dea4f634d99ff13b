// Replacement for the outside mail library's MAPI view of a message (Aspose.Email): only the
// members this program calls, read from the MIME message they are made from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Aspose.Email.Mapi
{
    public enum BodyContentType { PlainText, Html }

    public enum MapiConversionOptions { UnicodeFormat }

    public enum MapiMessageFlags { MSGFLAG_NRN_PENDING = 0x200 }

    public class MapiMessage
    {
        public static MapiMessage FromMailMessage(MailMessage message)
        {
            return FromMailMessage(message, MapiConversionOptions.UnicodeFormat);
        }

        /// <summary>
        /// options is ignored in this stub, unlike Aspose.Email, where it steers the conversion,
        /// for example to Unicode format.
        /// </summary>
        public static MapiMessage FromMailMessage(MailMessage message, MapiConversionOptions options)
        {
            MapiMessage mapi = new MapiMessage();
            mapi.Subject = message.Subject;
            mapi.Body = message.Body;
            mapi.BodyHtml = message.HtmlBody;
            mapi.BodyType = message.HtmlBody != null ? BodyContentType.Html : BodyContentType.PlainText;
            mapi.DeliveryTime = message.Date;
            mapi.SenderEmailAddress = message.From != null ? message.From.Address : string.Empty;
            mapi.DisplayTo = string.Join("; ", message.To.Select(a => a.DisplayName ?? a.Address));
            mapi.DisplayCc = string.Join("; ", message.CC.Select(a => a.DisplayName ?? a.Address));
            mapi.Attachments = new MapiAttachmentCollection();
            foreach (Attachment attachment in message.Attachments)
                mapi.Attachments.Add(new MapiAttachment(attachment));
            return mapi;
        }

        public string Subject { get; private set; }
        public string Body { get; private set; }
        public string BodyHtml { get; private set; }
        public BodyContentType BodyType { get; private set; }
        public DateTime DeliveryTime { get; private set; }
        public string SenderEmailAddress { get; private set; }
        public string DisplayTo { get; private set; }
        public string DisplayCc { get; private set; }
        public MapiAttachmentCollection Attachments { get; private set; }
        private MapiMessageFlags flags;

        /// <summary>
        /// The flags are only kept in a private field here and change nothing else, unlike
        /// Aspose.Email, which sets them in the message's flags property.
        /// </summary>
        public void SetMessageFlags(MapiMessageFlags flags)
        {
            this.flags |= flags;
        }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
    }

    public class MapiAttachment
    {
        private readonly Attachment attachment;

        internal MapiAttachment(Attachment attachment)
        {
            this.attachment = attachment;
            Properties = new MapiPropertyCollection();
            string contentId = attachment.Entity.ContentId;
            if (contentId != null)
                Properties[MapiPropertyTag.PR_ATTACH_CONTENT_ID] = new MapiProperty(contentId);
        }

        public string LongFileName { get { return attachment.Name; } }
        public string DisplayName { get { return attachment.Name; } }
        public string FileName { get { return attachment.Name; } }
        public string Extension { get { return attachment.Name == null ? null : Path.GetExtension(attachment.Name); } }
        public string MimeTag { get { return attachment.ContentType.MediaType; } }
        public MapiPropertyCollection Properties { get; private set; }

        public void Save(string path)
        {
            attachment.Save(path);
        }
    }

    public static class MapiPropertyTag
    {
        public const long PR_ATTACH_CONTENT_ID = 0x3712001E;
        public const long PR_ATTACH_CONTENT_ID_W = 0x3712001F;
    }

    public class MapiPropertyCollection : Dictionary<long, MapiProperty>
    {
    }

    public class MapiProperty
    {
        private readonly string value;

        internal MapiProperty(string value)
        {
            this.value = value;
        }

        public string GetString()
        {
            return value;
        }
    }
}
