/*
 * Renders one email as an HTML page by copying an HTML template to the output path, editing its
 * text and writing it back. SaveMessageAsHtml reads the copy as UTF-8 and rewrites it in a fixed
 * order: attachment list, body, CC lines, sender block, recipient block, subject, three time
 * fields and one image tag. Each step sits in its own try block, so a step whose markers are
 * missing leaves the template text there while the later steps still run. CC, sender and
 * recipients come from the MailMessage, while body, subject and delivery time come from the
 * MapiMessage. Attachments come from both messages and are saved under an ExtractedAttachments
 * folder, each only after IsPathInsideFolder accepts the target path. Failures in copying, reading
 * or writing the file are rethrown, while the inner steps swallow their own errors.
 */
using PSTConverterWizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email;

namespace PSTConverterWizard
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        #region "Save Email in HTML Format"
        /// <summary>
        /// strMessageFilePath is both the copy target and the final output file. strFolderPath
        /// holds the attachments subfolder. The relative URLs built below expect strFolderPath to
        /// begin with the text of outputPathTextBox plus one separator.
        /// </summary>
        private void SaveMessageAsHtml(Aspose.Email.MailMessage message, Aspose.Email.Mapi.MapiMessage mapiMessage, string strMessageFilePath, string strFolderPath)
        {
            try
            {
                string appendToEmailFilePath = strInstallationPath + @"\" + "ResourceFiles" + @"\" + "DeletedRecipientsResource.html";

                // Overwrite is true, so a file already at the output path is replaced rather than
                // raising an exception.
                System.IO.File.Copy(appendToEmailFilePath, strMessageFilePath, true);

                byte[] emailFileBytes = System.IO.File.ReadAllBytes(strMessageFilePath);
                // The whole page is edited as one string. Each step below finds its markers by
                // exact text search, so the template must keep those markers character for
                // character, attributes and spacing included.
                string appendToEmailFileContent = System.Text.Encoding.UTF8.GetString(emailFileBytes);

                try
                {
                    // Collects the attachment list markup. It stays empty when neither message has
                    // attachments, and then nothing is inserted.
                    string deletionSection = string.Empty;

                    string strAttachmentsPath = strFolderPath + @"\" + "ExtractedAttachments";


                    // Check any attachment is contained by the email
                    if (message.Attachments.Count > 0 || mapiMessage.Attachments.Count > 0)
                    {
                        bool blnIsFolderExists = System.IO.Directory.Exists(strAttachmentsPath);

                        if (!blnIsFolderExists)
                        {
                            // Create Directory
                            System.IO.Directory.CreateDirectory(strAttachmentsPath);
                        }

                        try
                        {
                            string strAttachmentOpenTag = "<table><tr><td width=\"40%\" valign=\"top\"><a>Attachments Extracted: </a></td><td width=\"60%\" valign=\"top\">";
                            // The opening table cell and div are written here. Their closing tags
                            // are added only at the insert below, under the same condition, so the
                            // two always pair.
                            deletionSection = strAttachmentOpenTag + "<div contenteditable>";
                        }
                        catch { }

                    }


                    // MAPI attachments referenced in the HTML body
                    Aspose.Email.Mapi.MapiAttachmentCollection mapiMessageAttachments = mapiMessage.Attachments as Aspose.Email.Mapi.MapiAttachmentCollection;
                    for (int i = 0; i < mapiMessageAttachments.Count; i++)
                    {
                        Aspose.Email.Mapi.MapiAttachment attachment = mapiMessageAttachments[i];
                        // Only MAPI attachments whose display name occurs in BodyHtml are saved
                        // and listed. This check sits outside the per-attachment try, so an
                        // exception from it ends the whole attachment step and no list is
                        // inserted.
                        if (mapiMessage.BodyHtml.Contains(attachment.DisplayName))
                        {
                            try
                            {
                                string strAttachmentContentID = string.Empty;

                                try
                                {
                                    if (attachment.Properties.ContainsKey(Aspose.Email.Mapi.MapiPropertyTag.PR_ATTACH_CONTENT_ID) ||
                                        attachment.Properties.ContainsKey(Aspose.Email.Mapi.MapiPropertyTag.PR_ATTACH_CONTENT_ID_W))
                                    {
                                        // When both tags are present the PR_ATTACH_CONTENT_ID
                                        // value wins. A read failure leaves the ID empty, which
                                        // only drops the Content-ID line.
                                        strAttachmentContentID = attachment.Properties.ContainsKey(Aspose.Email.Mapi.MapiPropertyTag.PR_ATTACH_CONTENT_ID) ? attachment.Properties[Aspose.Email.Mapi.MapiPropertyTag.PR_ATTACH_CONTENT_ID].GetString() : attachment.Properties[Aspose.Email.Mapi.MapiPropertyTag.PR_ATTACH_CONTENT_ID_W].GetString();
                                    }
                                }
                                catch { }
                                string strAttachmentName = string.Empty;
                                // The name falls back from LongFileName to DisplayName to
                                // FileName. If all three are null, the name stays empty and the
                                // path is the folder followed by a separator.
                                if (attachment.LongFileName != null)
                                    strAttachmentName = attachment.LongFileName;
                                else if (attachment.DisplayName != null)
                                    strAttachmentName = attachment.DisplayName;
                                else if (attachment.FileName != null)
                                    strAttachmentName = attachment.FileName;

                                string strAttachmentPath = strAttachmentsPath + @"\" + strAttachmentName;
                                // A name whose .. segments or rooted part resolve outside the
                                // attachments folder is skipped, with no file and no list entry.
                                if (!IsPathInsideFolder(strAttachmentPath, strAttachmentsPath))
                                    continue;
                                attachment.Save(strAttachmentPath);

                                // An entry is built only if a file exists at the path after Save.
                                // An exception from Save or any later line drops this entry, and
                                // the loop moves on to the next attachment.
                                if (System.IO.File.Exists(strAttachmentPath))
                                {
                                    long fileSize = new System.IO.FileInfo(strAttachmentPath).Length;
                                    string attachmentLink = "<li><a href=\"./ExtractedAttachments\"" + ">";
                                    string extension = string.Empty;
                                    // The extension comes from attachment.Extension when set.
                                    // Otherwise it is the text after the last dot of the name:
                                    // report.final.pdf gives pdf, and a name with no dot gives an
                                    // empty string.
                                    if (attachment.Extension != null)
                                    {
                                        extension = attachment.Extension;
                                    }
                                    else
                                    {
                                        int extensionDotLastIndex = strAttachmentName.LastIndexOf(".");
                                        if (extensionDotLastIndex != -1)
                                        {
                                            extension = strAttachmentName.Substring(extensionDotLastIndex + 1);
                                        }
                                    }
                                    attachmentLink += " &nbsp; [" + " " + extension + " " + ">";

                                    string sizeOfAttachment = string.Empty;
                                    string strFormatString = "N0";
                                    // N0 formats with the current culture's group separator and no
                                    // decimals, so 1234567 bytes prints as 1,234,567 under an
                                    // en-US culture.
                                    sizeOfAttachment = fileSize.ToString(strFormatString);
                                    attachmentLink += " &nbsp;" + " " + sizeOfAttachment + " " + ">";

                                    if (strAttachmentContentID.Length > 0)
                                    {
                                        attachmentLink += "<ul style=\"font-size:10px\"><li> Content-ID   :" + " " + strAttachmentContentID + " " + ">";
                                    }
                                    // If MimeTag is null, ToString throws and this entry is lost
                                    // even though the file was already saved.
                                    attachmentLink += "<ul style=\"font-size:10px\"><li> Content-Type :" + " " + attachment.MimeTag.ToString() + " " + ">";
                                    attachmentLink += "<ul style=\"font-size:10px\"><li> Content-Name :" + " " + strAttachmentName + " " + ">";
                                    string attachmentURL = string.Empty;
                                    attachmentURL = strAttachmentPath;
                                    // Drops the output folder text plus one separator from the
                                    // front and turns backslashes into slashes. Example: output
                                    // folder C:\out and path
                                    // C:\out\Inbox\ExtractedAttachments\a.pdf give
                                    // Inbox/ExtractedAttachments/a.pdf.
                                    attachmentURL = attachmentURL.Remove(0, outputPathTextBox.Text.ToString().Length + 1);
                                    attachmentURL = attachmentURL.Replace(@"\", @"/");
                                    attachmentLink += "<ul style=\"font-size:10px\"><li> Relative URL :" + " " + attachmentURL + " " + "</li></ul></br>";
                                    deletionSection += attachmentLink;
                                }



                            }
                            catch { }
                        }
                    }

                    // Mail message attachments
                    foreach (Aspose.Email.Attachment attachment in message.Attachments)
                    {
                        try
                        {
                            // Unlike the MAPI loop, every MailMessage attachment is saved whether
                            // or not the body refers to it, and its Name is used as given. A name
                            // that matches one from the MAPI loop maps to the same path in the
                            // same folder.
                            string strAttachmentPath = strAttachmentsPath + @"\" + attachment.Name;
                            if (!IsPathInsideFolder(strAttachmentPath, strAttachmentsPath))
                                continue;
                            attachment.Save(strAttachmentPath);

                            if (System.IO.File.Exists(strAttachmentPath))
                            {
                                long fileSize = new System.IO.FileInfo(strAttachmentPath).Length;
                                string attachmentLink = "<li><a href=\"./ExtractedAttachments\"" + ">";
                                string extension = string.Empty;
                                // The extension here is taken only from the name, after its last
                                // dot.
                                int extensionDotLastIndex = attachment.Name.LastIndexOf(".");
                                if (extensionDotLastIndex != -1)
                                {
                                    extension = attachment.Name.Substring(extensionDotLastIndex + 1);
                                }
                                attachmentLink += " &nbsp; [" + " " + extension + " " + ">";

                                string sizeOfAttachment = string.Empty;
                                string strFormatString = "N0";
                                sizeOfAttachment = fileSize.ToString(strFormatString);
                                attachmentLink += " &nbsp;" + " " + sizeOfAttachment + " " + ">";

                                // No Content-ID line is written for these attachments, only the
                                // media type and the name.
                                attachmentLink += "<ul style=\"font-size:10px\"><li> Content-Type :" + " " + attachment.ContentType.MediaType.ToString() + " " + ">";
                                attachmentLink += "<ul style=\"font-size:10px\"><li> Content-Name :" + " " + attachment.Name + " " + ">";
                                string attachmentURL = string.Empty;
                                attachmentURL = strAttachmentPath;
                                attachmentURL = attachmentURL.Remove(0, outputPathTextBox.Text.ToString().Length + 1);
                                attachmentURL = attachmentURL.Replace(@"\", @"/");
                                attachmentLink += "<ul style=\"font-size:10px\"><li> Relative URL :" + " " + attachmentURL + " " + "</li></ul></br>";
                                deletionSection += attachmentLink;
                            }
                        }
                        catch { }
                    }

                    // Uses the same test as the opening tags, so the closing tags are added
                    // exactly when the opening ones were. If attachments exist but none produced
                    // an entry, an empty table is still inserted.
                    if (message.Attachments.Count > 0 || mapiMessage.Attachments.Count > 0)
                    {
                        deletionSection += "</td></tr></table><br/>";
                        string strTargetWord = "<DIV align=\"left\">";
                        // Find index for the string. After matching string, method insert the content and return final content.
                        int index = appendToEmailFileContent.IndexOf(strTargetWord, 0);
                        // If the anchor is missing, index is -1 and Insert throws. The catch below
                        // then drops the attachment list, while the saved files stay on disk. For
                        // plain bodies this anchor is also the body marker, so the list lands just
                        // before it and is left alone by the body rewrite that follows.
                        appendToEmailFileContent = appendToEmailFileContent.Insert(index, deletionSection);
                    }

                }
                catch
                { }

                try
                {
                    string fromEmailStart = string.Empty;
                    string fromEmailEnd = string.Empty;

                    // Message body
                    if (mapiMessage.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                    {
                        fromEmailStart = "<span style=\"text-align: justify; font-family: Verdana, Geneva, sans-serif;\">";
                        fromEmailEnd = "</span>";
                    }
                    else
                    {
                        fromEmailStart = "<DIV align=\"left\">";
                        fromEmailEnd = "</DIV>";
                    }
                    // The body block runs from the start marker to the first end tag after it.
                    // Example: start at 500 and </span> (7 characters) found at 900 give
                    // endPosition 907, so 407 characters are removed and the new block goes in at
                    // 500. A missing start marker makes IndexOf(end, -1) throw, and the template
                    // body stays.
                    int startPosition = appendToEmailFileContent.IndexOf(fromEmailStart, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(fromEmailEnd, startPosition);
                    endPosition = endPosition + fromEmailEnd.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    string builder = string.Empty; string bodyHtml = string.Empty;
                    // A plain body is HTML-encoded so its text shows literally: a<b becomes
                    // a&lt;b.
                    if (mapiMessage.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                        bodyHtml = mapiMessage.BodyHtml;
                    else
                        bodyHtml = System.Net.WebUtility.HtmlEncode(mapiMessage.Body);

                    // Replace here is case-sensitive, so only these exact uppercase prefixes
                    // change. Other casings, such as <Div, stay as they are.
                    bodyHtml = bodyHtml.Replace("<DIV", "<div");
                    bodyHtml = bodyHtml.Replace("<SPAN", "<span");

                    // The rebuilt block keeps the same start and end marker text around the body.
                    builder = fromEmailStart + "<div contenteditable>" + bodyHtml + fromEmailEnd;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, builder);
                }
                catch
                { }

                try
                {
                    string strCCMail = string.Empty;

                    // The CC header is added only when CC has entries. The CC lines are inserted
                    // just before the opening cxCCID marker, so the To rewrite below, which
                    // removes from that marker onward, does not remove them.
                    if (message.CC.Count > 0)
                    {
                        strCCMail = "CC: ";
                    }

                    for (int i = 0; i < message.CC.Count; i++)
                    {
                        // Each entry adds a quote, the address, the User value and a line break.
                        // Null parts still concatenate, because null strings join as empty.
                        string displayName = message.CC[i].User;
                        string emailAddress = message.CC[i].Address;
                        strCCMail += "\"";
                        strCCMail += " <" + " " + emailAddress + " " + ">";
                        strCCMail += " &nbsp;" + " " + displayName + " " + ">";
                        strCCMail += "&nbsp; <BR>";
                    }
                    if (message.CC.Count > 0)
                        strCCMail += "</br>";

                    // This holds whenever CC has entries, since the header alone makes the text
                    // non-empty.
                    if (!(message.CC.Count <= 0 || strCCMail.Length <= 0))
                    {
                        string targetWord = "<div id=cxCCID>";
                        // A missing marker gives -1, Insert throws, and the catch drops the CC
                        // lines.
                        int index = appendToEmailFileContent.IndexOf(targetWord, 0);
                        appendToEmailFileContent = appendToEmailFileContent.Insert(index, strCCMail);
                    }
                }
                catch
                {

                }
                #region "Deleted Reciepient From"

                // Deleted Recipient From Field
                try
                {
                    // From, To, subject and the three time fields each remove their block and
                    // insert it again with the same start and end marker text, so a later step
                    // that searches for one of those markers still finds it. The From block ends
                    // at the closing cxCCID marker, which is different text from the opening one
                    // the To block starts at.
                    string startComplexFrom = "<div id=cxNDID>";
                    string endComplexFrom = "</div id=cxCCID>";

                    int startPosition = appendToEmailFileContent.IndexOf(startComplexFrom, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(endComplexFrom, startPosition);
                    endPosition = endPosition + endComplexFrom.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    string strFromMail = string.Empty;
                    // The text opens with one quote, and each sender adds another before its
                    // address. With no senders the block is still rebuilt, holding only that quote
                    // and the end marker.
                    strFromMail = "\"";
                    for (int i = 0; i < message.From.Count; i++)
                    {
                        string displayName = message.From[i].User;
                        string emailAddress = message.From[i].Address;
                        strFromMail += "\"";
                        strFromMail += " <" + " " + emailAddress + " " + ">";
                        strFromMail += " &nbsp;" + " " + displayName + " " + ">";
                        strFromMail += "&nbsp; <BR>";
                    }
                    strFromMail += endComplexFrom;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, startComplexFrom + strFromMail);
                }
                catch
                { }

                // Deleted Recipient To Field
                try
                {
                    // Recipients come from message.To only. The opening marker is the same one the
                    // CC lines were placed before.
                    string startComplextTo = "<div id=cxCCID>";
                    string endComplextTo = "</div id=cxSBID>";

                    int startPosition = appendToEmailFileContent.IndexOf(startComplextTo, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(endComplextTo, startPosition);
                    endPosition = endPosition + endComplextTo.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    string strToMail = string.Empty;
                    strToMail = "\"";
                    for (int i = 0; i < message.To.Count; i++)
                    {
                        string displayName = message.To[i].User;
                        string emailAddress = message.To[i].Address;
                        strToMail += "\"";
                        strToMail += " <" + " " + emailAddress + " " + ">";
                        strToMail += " &nbsp;" + " " + displayName + " " + ">";
                        strToMail += "&nbsp; <BR>";
                    }
                    strToMail += endComplextTo;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, startComplextTo + strToMail);
                }
                catch
                { }

                // Deleted Recipient Subject Field
                try
                {
                    // The subject marker includes its full style attribute, so any change to that
                    // attribute in the template stops this step from matching. The subject comes
                    // from the MAPI message and is inserted as it is.
                    string startComplexSubject = "<div id=cxSBID style=\"Z-INDEX:22; POSITION:absolute; VISIBILITY:visible; TOP:146px; LEFT:18px\">";
                    string endComplexSubject = "</div id=cxBDID>";
                    int startPosition = appendToEmailFileContent.IndexOf(startComplexSubject, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(endComplexSubject, startPosition);
                    endPosition = endPosition + endComplexSubject.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    string strSubject = string.Empty;
                    strSubject = startComplexSubject + "<div contenteditable>" + mapiMessage.Subject + endComplexSubject;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, strSubject);
                }
                catch
                { }
                // Deleted Recipient Date
                try
                {
                    string endCharByCharDateField = "</div id=cxOSID>";
                    string StrindexOfDateField = "<div id=cxDTID style=\"Z-INDEX:24; POSITION:absolute; VISIBILITY:visible; TOP:192px; LEFT:18px\">";
                    int startPosition = appendToEmailFileContent.IndexOf(StrindexOfDateField, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(endCharByCharDateField, startPosition);
                    endPosition = endPosition + endCharByCharDateField.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    // The parts are not zero-padded: month 3, day 5 at 9:07:04 gives 3/5 after the
                    // year and 9:7:4. The same text is built again for the cxOSID and cxENID
                    // blocks below.
                    string strMessageDeliveryTime = mapiMessage.DeliveryTime.Year.ToString() + "/" + mapiMessage.DeliveryTime.Month.ToString() + "/" + mapiMessage.DeliveryTime.Day.ToString() + " " + mapiMessage.DeliveryTime.Hour.ToString() + ":" + mapiMessage.DeliveryTime.Minute.ToString() + ":" + mapiMessage.DeliveryTime.Second.ToString();
                    string strDateField = string.Empty;
                    strDateField = StrindexOfDateField + "<div contenteditable>" + strMessageDeliveryTime + endCharByCharDateField;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, strDateField);
                }
                catch
                { }


                #endregion

                #region "Deleted Recipient OSID"

                try
                {
                    string endCharByCharOSIDField = "</div id=cxENID>";
                    // The cxOSID block also receives the delivery time, not a separate value.
                    string StrindexOfOSIDField = "<div id=cxOSID style=\"Z-INDEX:23; POSITION:absolute; VISIBILITY:visible; TOP:169px; LEFT:18px\">";
                    int startPosition = appendToEmailFileContent.IndexOf(StrindexOfOSIDField, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(endCharByCharOSIDField, startPosition);
                    endPosition = endPosition + endCharByCharOSIDField.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    string strMessageDeliveryTime = mapiMessage.DeliveryTime.Year.ToString() + "/" + mapiMessage.DeliveryTime.Month.ToString() + "/" + mapiMessage.DeliveryTime.Day.ToString() + " " + mapiMessage.DeliveryTime.Hour.ToString() + ":" + mapiMessage.DeliveryTime.Minute.ToString() + ":" + mapiMessage.DeliveryTime.Second.ToString();
                    string strOSIDField = string.Empty;
                    strOSIDField = StrindexOfOSIDField + "<div contenteditable>" + strMessageDeliveryTime + endCharByCharOSIDField;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, strOSIDField);
                }
                catch
                { }

                try
                {
                    // This block ends at the closing cxNDID marker and gets the same delivery time
                    // text.
                    string endCharByCharENIDField = "</div id=cxNDID>";
                    string StrindexOfENIDField = "<div id=cxENID style=\"Z-INDEX:24; POSITION:absolute; VISIBILITY:visible; TOP:215px; LEFT:18px\">";
                    int startPosition = appendToEmailFileContent.IndexOf(StrindexOfENIDField, 0);
                    int endPosition = appendToEmailFileContent.IndexOf(endCharByCharENIDField, startPosition);
                    endPosition = endPosition + endCharByCharENIDField.Length;
                    appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);

                    string strMessageDeliveryTime = mapiMessage.DeliveryTime.Year.ToString() + "/" + mapiMessage.DeliveryTime.Month.ToString() + "/" + mapiMessage.DeliveryTime.Day.ToString() + " " + mapiMessage.DeliveryTime.Hour.ToString() + ":" + mapiMessage.DeliveryTime.Minute.ToString() + ":" + mapiMessage.DeliveryTime.Second.ToString();
                    string strENIDField = string.Empty;
                    strENIDField = StrindexOfENIDField + "<div contenteditable>" + strMessageDeliveryTime + endCharByCharENIDField;
                    appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, strENIDField);
                }
                catch
                { }


                #endregion

                #region "Replace Common Line for HTML Body"

                // Replace the common line if the body format is HTML
                if (mapiMessage.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                {
                    try
                    {
                        // The tag is cut from its start text through the first /> after it and
                        // replaced by the start text, a space and />, so any attributes after src
                        // are dropped. Example: start text followed by width="5" /> becomes start
                        // text followed by a space and />. A page without the tag is left
                        // unchanged.
                        string strCommonPlainTextStart = "<img src=\"cid:image001.gif@01CEE935.29FD76D0\"";
                        string strCommonPlainTextEnd = "/>";
                        int startPosition = appendToEmailFileContent.IndexOf(strCommonPlainTextStart, 0);
                        int endPosition = appendToEmailFileContent.IndexOf(strCommonPlainTextEnd, startPosition);
                        endPosition = endPosition + strCommonPlainTextEnd.Length;
                        appendToEmailFileContent = appendToEmailFileContent.Remove(startPosition, endPosition - startPosition);
                        string strCommonPlainText = strCommonPlainTextStart + " " + strCommonPlainTextEnd;
                        appendToEmailFileContent = appendToEmailFileContent.Insert(startPosition, strCommonPlainText);
                    }
                    catch { }
                }
                #endregion

                //write as .html
                System.IO.File.WriteAllBytes(strMessageFilePath, Encoding.UTF8.GetBytes(appendToEmailFileContent));
            }
            catch
            {
                // A missing template or an unwritable file reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks, ignoring case, that the file path
        /// starts with the folder path plus one separator. Example: folder C:\out\att and file
        /// C:\out\att\..\x.exe resolve to C:\out\att\ and C:\out\x.exe, so the result is false. The
        /// trailing separator also stops C:\out\attX\a from matching.
        /// </summary>
        private static bool IsPathInsideFolder(string filePath, string folderPath)
        {
            // Trailing separators of either kind are trimmed and one is added back, so the folder
            // text ends in exactly one separator whether or not the caller passed one.
            string fullFolder = System.IO.Path.GetFullPath(folderPath).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            // Relative paths resolve against the current directory, the same way for both
            // arguments.
            string fullFile = System.IO.Path.GetFullPath(filePath);
            // A file path equal to the folder plus a separator also matches, as in the empty-name
            // case of the MAPI loop.
            return fullFile.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
