/*
 * Rolls conversion output over to a new numbered storage file once the current file grows past a
 * size limit, and turns e-mail, calendar and contact items into comma-separated text rows.
 * CheckPstSize is meant to be called while items are being written: it measures the file named by
 * UserName, and when the file is too big it replaces PstStorage, points UserName at the new file
 * and rebuilds the caller's folder path inside it through the ref parameter. The three Export…Row
 * methods each return one row of quoted fields, each followed by a comma. A field whose value
 * cannot be read becomes an empty quoted field, so the columns stay in line. ExportMessageRow also
 * writes each attachment to a folder under the given destination.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using Aspose.Email;
using Aspose.Email.Storage.Pst;

using Aspose.Email.Mapi;

using EmbeddedResources;


namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Shared state is read and changed here: UserName must name the storage file currently
        /// being written, PstStorage is disposed and replaced, and PstFileNumber, IsConverting and
        /// CurrentFolder are updated. Every exception is passed on to the caller, so a failed
        /// rollover does not leave it writing into the disposed storage.
        /// </summary>
        public void CheckPstSize(ref FolderInfo folderInfo_Write, string strTreePath, string strCurrentFolder)
        {
            try
            {
                // Size in bytes of the file that is being written now, read from disk on every
                // call so that items added since the last check are counted.
                long PST_SIZE = 0;

                // get the size of the pst on disk
                FileInfo f = new FileInfo(UserName);
                // UserName is used here as a file path; after a rollover it holds the new file's
                // path, so later calls measure the new file and not the old one.
                PST_SIZE = f.Length;

                // defaults to 2GB
                long param_pst_size_slot = 2147483648;

                // PstSizeLimitIndex picks the limit: 0 gives 2 GiB, 1 gives 5 GiB, 2 gives 10 GiB,
                // and any other value keeps the 2 GiB default set above.
                if (PstSizeLimitIndex == 0)
                {
                    // 2GB = 2147483648
                    param_pst_size_slot = 2147483648;
                }
                else if (PstSizeLimitIndex == 1)
                {
                    // 5GB = 5368709120
                    param_pst_size_slot = 5368709120;
                }
                else if (PstSizeLimitIndex == 2)
                {
                    // 10GB = 10737418240
                    param_pst_size_slot = 10737418240;
                }

                // The comparison is strictly greater than, so a file of exactly 2147483648 bytes
                // under the 2 GiB limit does not roll over. A file of 2147483649 bytes does.
                if (PST_SIZE > param_pst_size_slot)
                {
                    // Create a new File and overwrite the existing one
                    IsConverting = true;

                    // PstFileNumber numbers the files, so the first rollover gives suffix 1, the next
                    // gives 2, and so on; it only ever goes up here.
                    PstFileNumber = PstFileNumber + 1;

                    // close pst writing
                    PstStorage.Dispose();

                    // The new name comes from OutputPath and not from the current file, so every
                    // split file sits beside the first one instead of nesting suffixes.
                    string strNewPSTName = OutputPath;
                    // Drops the last four characters, the extension, e.g. C:\out\mail.pst becomes
                    // C:\out\mail. A path shorter than four characters throws, and the outer catch
                    // swallows it.
                    strNewPSTName = strNewPSTName.Remove(strNewPSTName.Length - 4, 4);
                    // Appends a separator text, the file number and a closing text taken from
                    // StringResources. This name must differ from earlier ones, because
                    // PersonalStorage.Create is pointed at it as a fresh file.
                    strNewPSTName = strNewPSTName + StringResources.ReadString(20646) + PstFileNumber.ToString() + StringResources.ReadString(15687);
                    // UserName must be updated before the next call, or the size check would keep
                    // measuring the old, already full file and roll over on every item.
                    UserName = strNewPSTName;

                    // init a new pst file
                    PstStorage = PersonalStorage.Create(strNewPSTName, FileFormatVersion.Unicode);

                    // change name of pst file
                    string PSTTitle = Password + StringResources.ReadString(20646) + PstFileNumber.ToString();
                    // The store's display name is built from Password, the same separator text and
                    // the file number, so each split file shows a numbered name.
                    PstStorage.Store.ChangeDisplayName(PSTTitle);

                    // Get path saved before
                    string treePath = string.Empty;

                    // Only the text after the last backslash of SourcePath is used as the top
                    // folder, e.g. D:\data\box gives box. With no backslash, treePath stays empty.
                    int x = SourcePath.LastIndexOf('\\');
                    if (x != -1)
                    {
                        // When the backslash is the last character, Substring(x + 1) yields an
                        // empty string and not an exception.
                        treePath = SourcePath.Substring(x + 1);
                    }
                    // The new file starts empty, so the top folder must be created before any
                    // subfolder can be added under it.
                    try
                    {
                        // Create base folder from tree path using direct path
                        FolderInfo folderInfoPath_Extract = PstStorage.RootFolder.AddSubFolder(treePath);
                        // The ref parameter is reassigned so the caller's next write goes into the
                        // new storage instead of a folder that belongs to the disposed one.
                        folderInfo_Write = folderInfoPath_Extract;
                        // CurrentFolder is set to the top folder here. The subfolder walk below
                        // moves only folderInfo_Write down to the leaf.
                        CurrentFolder = folderInfo_Write;
                    }
                    catch
                    {
                        throw;
                    }

                    // Create body folder
                    // create subFolders paths
                    try
                    {
                        // strCurrentFolder is a backslash-separated path below the top folder,
                        // e.g. Inbox\2020\Work; a local copy is cut down segment by segment.
                        string currentFolder = strCurrentFolder;
                        int backslashIndex = 1;

                        // Walks the path one segment at a time. Each pass gets the child folder by
                        // name or creates it, then moves folderInfo_Write down into it, so the
                        // loop ends on the deepest folder.
                        do
                        {
                            // The first backslash splits off the next segment. When none is left,
                            // what remains is the last segment.
                            backslashIndex = currentFolder.IndexOf('\\');
                            if (backslashIndex != -1)
                            {
                                // For Inbox\2020\Work, the passes take Inbox, then 2020, and then
                                // the else branch handles Work.
                                string put = currentFolder.Substring(0, backslashIndex);
                                // Process with writeFolders because sub folders are already create
                                FolderInfo local_subfolder = folderInfo_Write.GetSubFolder(put);

                                // Looking the folder up before adding it keeps segments from being
                                // doubled when the same name was already created earlier in the
                                // walk.
                                if (local_subfolder == null)
                                    folderInfo_Write = folderInfo_Write.AddSubFolder(put);
                                else
                                    folderInfo_Write = local_subfolder;

                                // Removes the segment and its backslash, so Inbox\2020\Work
                                // becomes 2020\Work and then Work.
                                currentFolder = currentFolder.Remove(0, backslashIndex + 1);
                            }
                            else
                            {
                                // Process with writeFolders because sub folders are already create
                                FolderInfo local_subfolder = folderInfo_Write.GetSubFolder(currentFolder);

                                // Same get-or-create rule for the last segment; folderInfo_Write
                                // ends on this leaf folder.
                                if (local_subfolder == null)
                                {
                                    FolderInfo local_subfolder_create = folderInfo_Write.AddSubFolder(currentFolder);
                                    folderInfo_Write = local_subfolder_create;
                                }
                                else
                                    folderInfo_Write = local_subfolder;
                                // The loop exits here after the last segment; the while condition
                                // is not what ends the walk.
                                break;
                            }
                        }
                        while (backslashIndex != -1);
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        // MBOX item to String
        private string ExportMessageRow(MapiMessage message, MailMessage mailMessage, string destAttachments)
        {
            // The row is built by plain string concatenation in a fixed column order: delivery
            // time, subject, body, from, to, cc, attachment names and the attachment folder, eight
            // comma-terminated fields in all.
            string itemResult = string.Empty;

            Char quote = '"';
            Char comma = ',';
            // Each field has its own try/catch, so a null or unreadable property costs one empty
            // "" field instead of the whole row.
            try
            {
                // Save Item properties
                //********** CSV Properties ***********

                try
                {
                    // Concatenating the DateTime calls its ToString, so the text follows the
                    // current culture's date format.
                    DateTime localTime = message.DeliveryTime;
                    itemResult = itemResult + quote + localTime + quote + comma;
                }
                catch
                {
                    // Writes an empty quoted field so the row still has exactly one column for the
                    // delivery time.
                    itemResult = itemResult + quote + quote + comma;
                }

                // Subject
                try
                {
                    // A quote inside a field is doubled, so it does not end the field.
                    itemResult = itemResult + quote + message.Subject.Replace("\"", "\"\"") + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }

                // Body
                try
                {
                    // A null Body throws on Replace below, and the catch then writes an empty body
                    // field.
                    string msgBody = message.Body;
                    // Every occurrence of the text from StringResources.ReadString(22316) is
                    // removed from the body; the same removal is done on the address fields below.
                    msgBody = msgBody.Replace(StringResources.ReadString(22316), "");
                    // Int16.MaxValue - 267 is 32767 - 267 = 32500, so a body of 40000 characters
                    // is cut to its first 32500, and one of 32500 is kept whole.
                    if (msgBody.Length > (Int16.MaxValue - 267))
                    {
                        // remove the final caracters
                        msgBody = msgBody.Remove((Int16.MaxValue - 267));
                    }
                    itemResult = itemResult + quote + msgBody.Replace("\"", "\"\"") + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }

                // From
                try
                {
                    // A null sender address throws on Replace, and the catch turns it into an
                    // empty field.
                    string msgFrom = message.SenderEmailAddress;
                    msgFrom = msgFrom.Replace(StringResources.ReadString(22316), "");
                    // Within the address text, the text from ReadString(22319) is swapped for the
                    // one from ReadString(22322); the same swap is done for To and Cc.
                    msgFrom = msgFrom.Replace(StringResources.ReadString(22319), StringResources.ReadString(22322));

                    itemResult = itemResult + quote + msgFrom + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }

                // To
                try
                {
                    string msgTo = message.DisplayTo;
                    msgTo = msgTo.Replace(StringResources.ReadString(22316), "");
                    msgTo = msgTo.Replace(StringResources.ReadString(22319), StringResources.ReadString(22322));

                    itemResult = itemResult + quote + msgTo + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }

                // CC
                try
                {
                    string msgCc = message.DisplayCc;
                    msgCc = msgCc.Replace(StringResources.ReadString(22316), "");
                    msgCc = msgCc.Replace(StringResources.ReadString(22319), StringResources.ReadString(22322));

                    itemResult = itemResult + quote + msgCc + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }

                // Attachments
                // List the names of the attachments
                try
                {
                    // Holds all attachment names in one field, each followed by the
                    // ReadString(22322) text, e.g. two files give name1, separator, name2,
                    // separator.
                    string nameAttach = string.Empty;

                    // The name is taken from LongFileName first, then DisplayName, then FileName.
                    // If all three are null, fullName stays empty.
                    foreach (var myAttachment in message.Attachments)
                    {
                        string fullName = string.Empty;

                        // Correct name of Attachment
                        if (myAttachment.LongFileName != null)
                            fullName = myAttachment.LongFileName;
                        else if (myAttachment.DisplayName != null)
                            fullName = myAttachment.DisplayName;
                        else if (myAttachment.FileName != null)
                            fullName = myAttachment.FileName;

                        // Attachments with no usable name add nothing, so a message without
                        // attachments gets an empty "" field.
                        if (fullName.Length > 0)
                        {
                            nameAttach = nameAttach + fullName;
                            nameAttach = nameAttach + StringResources.ReadString(22322);
                        }
                    }
                    itemResult = itemResult + quote + nameAttach + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }

                // Save attachments
                try
                {
                    // This second pass over the same attachments writes their contents to disk.
                    // Its column holds the attachment folder path, not the file names.
                    string nameAttach = string.Empty;

                    // Each attachment has its own inner try/catch, so one that fails to save does
                    // not stop the rest; the inner catch writes nothing to the row.
                    foreach (var myAttachment in message.Attachments)
                    {
                        string fullName = string.Empty;

                        // Correct name of Attachment
                        if (myAttachment.LongFileName != null)
                            fullName = myAttachment.LongFileName;
                        else if (myAttachment.DisplayName != null)
                            fullName = myAttachment.DisplayName;
                        else if (myAttachment.FileName != null)
                            fullName = myAttachment.FileName;

                        // Save to disk fullName with prefix
                        try
                        {
                            // The folder is destAttachments plus the text from ReadString(22325).
                            // It is created on the first attachment that gets this far and reused
                            // after that.
                            if (fullName.Length > 0)
                            {
                                // assign path
                                string attachSuffixPath = destAttachments + StringResources.ReadString(22325);

                                // Create output dir if not exists
                                if (!Directory.Exists(attachSuffixPath))
                                {
                                    Directory.CreateDirectory(attachSuffixPath);
                                }

                                // save attachment in directory
                                string attachFilePath = attachSuffixPath + StringResources.ReadString(7414) + Path.GetFileName(fullName);
                                // A taken name gets a number in front, as in ReadFolderStructure.
                                for (int index = 1; File.Exists(attachFilePath); index++)
                                    attachFilePath = attachSuffixPath + StringResources.ReadString(7414) + index + StringResources.ReadString(20649) + Path.GetFileName(fullName);
                                // The canonical folder path with exactly one trailing separator,
                                // so the prefix test below cannot match a sibling folder whose
                                // name only starts the same way.
                                string attachBaseDir = Path.GetFullPath(attachSuffixPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                // Path.GetFileName already strips directory parts from the
                                // attachment name; the prefix test also skips any name that would
                                // still resolve outside the folder.
                                if (Path.GetFullPath(attachFilePath).StartsWith(attachBaseDir, StringComparison.OrdinalIgnoreCase))
                                {
                                    myAttachment.Save(attachFilePath);
                                }

                                // assign part path
                                nameAttach = attachSuffixPath;

                            }
                        }
                        catch
                        {
                        }
                    }
                    // nameAttach holds the folder path if at least one attachment reached the path
                    // step, and stays empty when the message has no attachments.
                    itemResult = itemResult + quote + nameAttach + quote + comma;
                }
                catch
                {
                    itemResult = itemResult + quote + quote + comma;
                }
            }
            catch
            {
            }

            // return the item for <mbox Content>
            return itemResult;
        }

        // Appointment Str
        private string ExportCalendarRow(MapiCalendar message)
        {
            // Twelve comma-terminated fields: subject, start, end, all-day, reminder flag,
            // reminder file, two empty unquoted columns, billing, first category, location and
            // mileage.
            string appoimentResult = string.Empty;

            Char quote = '"';
            Char comma = ',';
            try
            {

                // Save Item properties
                //********** CSV Properties ***********
                // Subject
                try
                {
                    appoimentResult = appoimentResult + quote + message.Subject + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // StartDate
                try
                {
                    // Convert.ToDateTime is inside the try, so a start date that cannot be
                    // converted yields an empty field instead of ending the row.
                    DateTime dateTimeStart = Convert.ToDateTime(message.StartDate);

                    appoimentResult = appoimentResult + quote + dateTimeStart.ToString() + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // EndDate
                try
                {
                    DateTime dateTimeEnd = Convert.ToDateTime(message.EndDate);

                    appoimentResult = appoimentResult + quote + dateTimeEnd.ToString() + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // IsAllDay
                try
                {
                    bool isAllDay = message.IsAllDay;

                    appoimentResult = appoimentResult + quote + isAllDay.ToString() + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // Reminder
                try
                {
                    bool reminderSet = message.ReminderSet;
                    // The reminder column never holds True or False; it holds one of two fixed
                    // texts from StringResources (22350 when set, 22355 when not).
                    if (reminderSet == true)
                    {
                        appoimentResult = appoimentResult + quote + StringResources.ReadString(22350) + quote + comma;
                    }
                    else
                    {
                        appoimentResult = appoimentResult + quote + StringResources.ReadString(22355) + quote + comma;
                    }
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // Reminder File Parameter
                try
                {
                    string reminderFilePame = message.ReminderFileParameter;

                    appoimentResult = appoimentResult + quote + reminderFilePame + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // Two bare commas add two empty, unquoted columns between the reminder file and
                // billing, which keeps the later columns at fixed positions.
                appoimentResult = appoimentResult + comma;

                appoimentResult = appoimentResult + comma;

                // Billing
                try
                {
                    string messageBilling = message.Billing;

                    appoimentResult = appoimentResult + quote + messageBilling + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // Categories
                try
                {
                    string[] messageCategories = message.Categories;

                    // Only the first category is written. A null or empty Categories array throws
                    // here, and the catch writes an empty field.
                    appoimentResult = appoimentResult + quote + messageCategories[0] + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // Location
                try
                {
                    string messageLocation = message.Location;

                    appoimentResult = appoimentResult + quote + messageLocation + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }

                // Mileage
                try
                {
                    string messageMileage = message.Mileage;

                    appoimentResult = appoimentResult + quote + messageMileage + quote + comma;
                }
                catch
                {
                    appoimentResult = appoimentResult + quote + quote + comma;
                }
            }
            catch
            {
            }

            // return the appoiment
            return appoimentResult;
        }

        // Contact Str
        private string ExportContactRow(MapiContact message)
        {
            // The row has a fixed layout of 78 comma-terminated fields. Columns this code has no
            // value for are written as bare commas, so every value lands at the same index in
            // every row.
            string contactResult = string.Empty;

            Char quote = '"';
            Char comma = ',';

            // Properties are read in groups under one try. When a group's parent object (NameInfo,
            // ProfessionalInfo, an address and so on) is null, the first read throws and the catch
            // writes that group's full number of empty fields.
            try
            {
                try
                {
                    // Five name columns: prefix, given name, middle name, surname and generation.
                    contactResult = contactResult + quote + message.NameInfo.DisplayNamePrefix + quote + comma;
                    contactResult = contactResult + quote + message.NameInfo.GivenName + quote + comma;
                    contactResult = contactResult + quote + message.NameInfo.MiddleName + quote + comma;
                    contactResult = contactResult + quote + message.NameInfo.Surname + quote + comma;
                    contactResult = contactResult + quote + message.NameInfo.Generation + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                    // Five empty fields, to match the five name columns of the try block.
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                }

                // Company, department and title; the catch again writes three empties to match.
                try
                {
                    contactResult = contactResult + quote + message.ProfessionalInfo.CompanyName + quote + comma;
                    contactResult = contactResult + quote + message.ProfessionalInfo.DepartmentName + quote + comma;
                    contactResult = contactResult + quote + message.ProfessionalInfo.Title + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                }

                try
                {
                    contactResult = contactResult + quote + message.PhysicalAddresses.WorkAddress.Street + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }

                // replicate null from xml file to csv file
                contactResult = contactResult + comma;
                // The bare commas after the work street keep two empty columns before city, state,
                // postal code and country.
                contactResult = contactResult + comma;

                try
                {
                    contactResult = contactResult + quote + message.PhysicalAddresses.WorkAddress.City + quote + comma;
                    contactResult = contactResult + quote + message.PhysicalAddresses.WorkAddress.StateOrProvince + quote + comma;
                    contactResult = contactResult + quote + message.PhysicalAddresses.WorkAddress.PostalCode + quote + comma;
                    contactResult = contactResult + quote + message.PhysicalAddresses.WorkAddress.Country + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                }

                try
                {
                    contactResult = contactResult + quote + message.PhysicalAddresses.HomeAddress.Street + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }

                // replicate null from xml file to csv file
                contactResult = contactResult + comma;
                // The same two empty columns follow the home street, so the home address block has
                // the same shape as the work block.
                contactResult = contactResult + comma;

                try
                {
                    contactResult = contactResult + quote + message.PhysicalAddresses.HomeAddress.City + quote + comma;
                    contactResult = contactResult + quote + message.PhysicalAddresses.HomeAddress.StateOrProvince + quote + comma;
                    contactResult = contactResult + quote + message.PhysicalAddresses.HomeAddress.PostalCode + quote + comma;
                    contactResult = contactResult + quote + message.PhysicalAddresses.HomeAddress.Country + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                }

                // replicate null from xml file to csv file
                contactResult = contactResult + comma;
                // Eight empty columns between the home country and the business fax.
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                try
                {
                    // If BusinessFax is null, the read throws before anything is written, and the
                    // catch adds two empties for the fax and business phone columns.
                    contactResult = contactResult + quote + message.ElectronicAddresses.BusinessFax.FaxNumber + quote + comma;

                    contactResult = contactResult + quote + message.Telephones.BusinessTelephoneNumber + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                    contactResult = contactResult + quote + quote + comma;
                }

                // replicate null from xml file to csv file
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                try
                {
                    contactResult = contactResult + quote + message.Telephones.HomeTelephoneNumber + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }

                // replicate null from xml file to csv file
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                try
                {
                    contactResult = contactResult + quote + message.Telephones.MobileTelephoneNumber + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }

                // replicate null from xml file to csv file
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                // replicate nulls from xml file to csv file
                contactResult = contactResult + quote + quote + comma;

                // The text from ReadString(22362) is written as a fixed value in two columns, with
                // two empty columns between them and four after them.
                contactResult = contactResult + quote + StringResources.ReadString(22362) + quote + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + quote + StringResources.ReadString(22362) + quote + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                // save E-mail 1
                try
                {
                    // Only the first e-mail address is exported; a null Email1 gives an empty
                    // field.
                    contactResult = contactResult + quote + message.ElectronicAddresses.Email1.EmailAddress + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }

                // A fixed text from ReadString(22375) and an empty quoted field always follow the
                // e-mail address.
                contactResult = contactResult + quote + StringResources.ReadString(22375) + quote + comma;
                contactResult = contactResult + quote + quote + comma;

                // replicate nulls from xml file to csv file
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                // save gender
                try
                {
                    // Gender is concatenated as it is, so its ToString text fills this column.
                    contactResult = contactResult + quote + message.PersonalInfo.Gender + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }

                // Ten empty columns come before the notes, which fill the last field of the row.
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;
                contactResult = contactResult + comma;

                // save notes
                try
                {
                    // The row always ends with a comma after the notes, the same as the message
                    // and calendar rows.
                    contactResult = contactResult + quote + message.PersonalInfo.Notes + quote + comma;
                }
                catch
                {
                    // replicate nulls from xml file to csv file
                    contactResult = contactResult + quote + quote + comma;
                }
            }
            catch
            {
            }

            // return the contact
            return contactResult;
        }

        // random string generator
        private string GenerateRandomLetters(int size)
        {
            // Builds a string of size characters, one per loop pass; a size of zero or less
            // returns an empty string.
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < size; i++)
            {
                // When Rng.NextDouble() gives a value in [0, 1), Floor(26 * d + 65) ranges from 65
                // to 90, the character codes of A to Z; for example d = 0.5 gives 78, which is N.
                char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * Rng.NextDouble() + 65)));
                builder.Append(ch);
            }
            // The builder holds only the characters made above, and the result is returned
            // upper-cased.
            return builder.ToString().ToUpper();
        }
    }
}
