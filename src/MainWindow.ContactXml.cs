/*
 * Turns MAPI contacts into XML fragments and packages them into an account document. ExportContact
 * reloads a template from the installation folder on every call and replaces each known
 * placeholder element with the contact's value. It then writes the result to a target file,
 * creating the file for the first contact and appending for later ones, and each successful write
 * increments the shared ContactCount field. FMove copies that accumulated file to a new destination
 * between an account start tag, which embeds the current ContactCount, and its end tag, then deletes
 * the source. Because FMove reads ContactCount at the moment it runs, the exports for a file have to
 * finish before it is wrapped.
 */
using System;

namespace PSTConverterWizard
{
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Aspose.Email;
    using Aspose.Email.Mapi;
    using EmbeddedResources;

    public partial class MainWindow : Form
    {
        #region Function
        //This function is used to move the file from specific path to another path
        public void FMove(string source, string destination)
        {
            // Copies source to destination in chunks, wraps the copied bytes in an account
            // element, then removes source. The chunk size is 2 to the 19th, or 524,288 bytes, and
            // the same value sizes the read buffer and the internal buffers of both file streams.
            int bufferSize = (int) System.Math.Pow(2,19);
            byte[] buffer = new byte[bufferSize];
            // FileShare.None keeps other handles off the source for the whole copy. FileMode.Open
            // throws if the source does not exist, and in that case nothing is written and nothing
            // is deleted.
            using (FileStream fs = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.None, bufferSize))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    // FileMode.Create truncates an existing destination, so a second call with the
                    // same destination replaces its content rather than adding to it.
                    using (BinaryWriter writer = new BinaryWriter(new FileStream(destination, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize)))
                    {
                        string strTempAccount = "<account xmlns=\"schema://Outlook.Today/MAPIStore\">";
                        // The header is the account start tag followed by the decimal text of
                        // ContactCount, a resource string and a newline. For example, a count of 7
                        // puts the character 7 directly after the closing angle bracket of the
                        // tag.
                        strTempAccount = strTempAccount + ContactCount + StringResources.ReadString(22316) + "\n";
                        // The header is encoded as UTF-8 with no byte order mark, the same
                        // encoding ExportContact uses when it creates the file being copied.
                        writer.Write(System.Text.Encoding.UTF8.GetBytes(strTempAccount));
                        while (true)
                        {
                            // Read returns at most bufferSize bytes and returns 0 only at end of
                            // stream, so only the bytes actually read are written. A 1,200,000
                            // byte source is copied as 524,288, then 524,288, then 151,424 bytes.
                            int count = reader.Read(buffer, 0, bufferSize);
                            if (count == 0)
                            {
                                break;
                            }
                            else { writer.Write(buffer, 0, count); }
                        }
                        
                        // The end tag is written after the last chunk, so all copied content sits
                        // inside the account element.
                        string strEndTag = "</account>";
                        writer.Write(System.Text.Encoding.UTF8.GetBytes(strEndTag));
                    }
                }
            }
            // Delete runs only after every using block has closed its stream, because the source
            // stays locked by FileShare.None until then. If any step above throws, the exception
            // leaves the method before this line and the source stays in place.
            File.Delete(source);
        }



        /// <summary>
        /// Renders one contact into the template and writes it to sXmlFilePath. Every field follows
        /// the same steps: read the property, skip it if empty, escape ampersands, find the first
        /// start tag and the first matching end tag after it, cut out that whole element, and
        /// insert a rebuilt element at the same index. Each field has its own empty catch. A null
        /// property (Length throws), a missing placeholder (IndexOf returns -1 and the next call
        /// throws) or any other failure leaves that placeholder as it was in the template and moves
        /// on to the next field.
        /// </summary>
        private void ExportContact(MapiContact con_mapiItem, string sXmlFilePath)
        {

            // This outer catch also swallows a failed template read. In that case nothing is
            // written and ContactCount does not change.
            try
            {
                //Read xml from the default xml location    
                string strXmlFile = strInstallationPath + "//" + "ContactXML.xml";
                // The template is read from disk on every call, so each contact starts from an
                // unmodified copy and changes to the file apply from the next contact on.
                Byte[] buffer = File.ReadAllBytes(strXmlFile);
                // The bytes are decoded into one string so every placeholder can be edited with
                // plain string searches, removals and inserts.
                string contactXMLstring = System.Text.Encoding.UTF8.GetString(buffer);

                //Replace holder values with property values
                string startholder;
                string stopholder;
                int intstartindex;
                int intendindex;
                string subString;
                try
                {
                    startholder = string.Empty;
                    stopholder = string.Empty;

                    //Replace body html with property values
                    if (con_mapiItem.BodyType == BodyContentType.Html)
                    {
                        string conBody = con_mapiItem.BodyHtml;
                        // This block runs only for HTML bodies. An exception here, including one
                        // from a null BodyHtml, jumps to the outer catch and also skips the plain
                        // Body replacement below.
                        if (conBody.Length > 0)
                        {
                            // Ampersands are escaped before the br and newline edits, so each
                            // original ampersand is escaped exactly once.
                            conBody = conBody.Replace("&", "&amp;");
                            startholder = "<BodyPlainText>";
                            stopholder = "</BodyPlainText>";

                            // Worked trace: if the start tag begins at index 40 and the end tag at
                            // index 60, intendindex becomes 60 plus the 16 characters of the end
                            // tag, which is 76. Remove then cuts the 36 characters from index 40
                            // through 75, and the new element is inserted back at 40.
                            intstartindex = contactXMLstring.IndexOf(startholder, 0);
                            // The end-tag search starts at the start index, so it finds the
                            // closing tag that follows this element rather than one that appears
                            // earlier in the template.
                            intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                            intendindex = intendindex + stopholder.Length;
                            contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                            subString = string.Empty;

                            // Bare br tags are closed and line feeds are dropped, so the inserted
                            // body text contains no line feed characters.
                            conBody = conBody.Replace("<br>", "<br/>");
                            conBody = conBody.Replace("\n", "");
                            subString = startholder + "<![CDATA[" + conBody + "]]>" + stopholder;
                            contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                        }
                    }

                    // The plain Body replacement runs whether or not the HTML branch ran, as long
                    // as the HTML block did not throw. Its own catch keeps a failure here from
                    // affecting the fields that follow.
                    try
                    {
                        //Replace body with property values   
                        string conBody = con_mapiItem.Body;
                        if (conBody.Length > 0)
                        {
                            conBody = conBody.Replace("&", "&amp;");
                            startholder = "<Body>";
                            stopholder = "</Body>";

                            // Each block searches again from index 0 after the previous insert.
                            // Earlier values that are longer or shorter than their placeholders
                            // therefore never leave stale indices, but only the first occurrence
                            // of each tag is ever replaced.
                            intstartindex = contactXMLstring.IndexOf(startholder, 0);
                            intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                            intendindex = intendindex + stopholder.Length;
                            contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                            subString = string.Empty;

                            conBody = conBody.Replace("<br>", "<br/>");
                            conBody = conBody.Replace("\n", "");
                            subString = startholder + "<![CDATA[" + conBody + "]]>" + stopholder;
                            contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }

                //Replace business address city with property values
                try
                {
                    // City, country, state and street are each read through WorkAddress
                    // separately. If WorkAddress itself is null, each of those four blocks throws
                    // and is skipped on its own.
                    string conBusinessAddressCity = con_mapiItem.PhysicalAddresses.WorkAddress.City;
                    if (conBusinessAddressCity.Length > 0)
                    {
                        conBusinessAddressCity = conBusinessAddressCity.Replace("&", "&amp;");
                        startholder = "<BusinessAddressCity>";
                        stopholder = "</BusinessAddressCity>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conBusinessAddressCity + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace company with property values
                try
                {
                    // Company, department and title all come from ProfessionalInfo, and each is
                    // guarded by its own catch, so one missing value does not stop the others.
                    string conCompany = con_mapiItem.ProfessionalInfo.CompanyName;

                    if (conCompany.Length > 0)
                    {
                        conCompany = conCompany.Replace("&", "&amp;");
                        startholder = "<Company>";
                        stopholder = "</Company>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conCompany + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace business address country with property values
                try
                {
                    string conBusinessAddressCountry = con_mapiItem.PhysicalAddresses.WorkAddress.Country;
                    if (conBusinessAddressCountry.Length > 0)
                    {
                        conBusinessAddressCountry = conBusinessAddressCountry.Replace("&", "&amp;");
                        startholder = "<BusinessAddressCountry>";
                        stopholder = "</BusinessAddressCountry>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conBusinessAddressCountry + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace business faxNumber with property values    
                try
                {
                    // Fax numbers are read from ElectronicAddresses and telephone numbers from
                    // Telephones. Each has its own catch, so a null BusinessFax entry skips only
                    // this field.
                    string conbusinessFax = con_mapiItem.ElectronicAddresses.BusinessFax.FaxNumber;
                    if (conbusinessFax.Length > 0)
                    {
                        conbusinessFax = conbusinessFax.Replace("&", "&amp;");
                        startholder = "<BusinessFaxNumber>";
                        stopholder = "</BusinessFaxNumber>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conbusinessFax + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace department name with property values    
                try
                {
                    string condepartment = con_mapiItem.ProfessionalInfo.DepartmentName;
                    if (condepartment.Length > 0)
                    {
                        condepartment = condepartment.Replace("&", "&amp;");
                        startholder = "<Departmen>";
                        stopholder = "</Departmen>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + condepartment + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace business telephone number with property values      
                try
                {
                    // An empty business number leaves the template's placeholder element unchanged
                    // in the output.
                    string conBusinessTelephoneNumber = con_mapiItem.Telephones.BusinessTelephoneNumber;
                    if (conBusinessTelephoneNumber.Length > 0)
                    {
                        conBusinessTelephoneNumber = conBusinessTelephoneNumber.Replace("&", "&amp;");
                        startholder = "<BusinessTelephoneNumber>";
                        stopholder = "</BusinessTelephoneNumber>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conBusinessTelephoneNumber + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace business address state with property values      
                try
                {
                    string conBusinessAddressState = con_mapiItem.PhysicalAddresses.WorkAddress.StateOrProvince;
                    if (conBusinessAddressState.Length > 0)
                    {
                        conBusinessAddressState = conBusinessAddressState.Replace("&", "&amp;");
                        startholder = "<BusinessAddressState>";
                        stopholder = "</BusinessAddressState>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conBusinessAddressState + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace business address street with property values     
                try
                {
                    string conBusinessAddressStreet = con_mapiItem.PhysicalAddresses.WorkAddress.Street;
                    if (conBusinessAddressStreet.Length > 0)
                    {
                        conBusinessAddressStreet = conBusinessAddressStreet.Replace("&", "&amp;");
                        startholder = "<BusinessAddressStreet>";
                        stopholder = "</BusinessAddressStreet>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conBusinessAddressStreet + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace title with property values  
                try
                {
                    string contitle = con_mapiItem.ProfessionalInfo.Title;
                    if (contitle.Length > 0)
                    {
                        contitle = contitle.Replace("&", "&amp;");
                        startholder = "<Title>";
                        stopholder = "</Title>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + contitle + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                try
                {
                    //Replace entry email address with property values 
                    string conemailentreAddress = con_mapiItem.ElectronicAddresses.Email1.EmailAddress;
                    // Unlike the other fields, the email placeholder is replaced by a nested
                    // address fragment rather than a single CDATA value.
                    if (conemailentreAddress.Length > 0)
                    {
                        conemailentreAddress = conemailentreAddress.Replace("&", "&amp;");
                        startholder = "<ElectronicAddressesEmail1>";
                        stopholder = "</ElectronicAddressesEmail1>";

                        // The same locate, remove and reinsert trace applies here: the whole
                        // ElectronicAddressesEmail1 element, tags included, is cut out before the
                        // fragment is inserted at the same index.
                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);

                        string strTempAddress;
                        // This assignment replaces whatever subString held from an earlier field,
                        // so no previous value leaks into the fragment.
                        subString = "<Adress domain=\"Email\" style=\"all\">";

                        strTempAddress = conemailentreAddress;
                        subString += "<Address>";
                        // The escaped address is placed between two copies of the same resource
                        // string, with further numbered resource strings before and after it.
                        subString = subString + StringResources.ReadString(24246) + StringResources.ReadString(22316) + strTempAddress + StringResources.ReadString(22316) + StringResources.ReadString(1640);
                        subString += StringResources.ReadString(24307);
                        subString += StringResources.ReadString(24443);
                        subString += "</ElectronicAddressesEmail1>";

                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                        
                    }
                }
                catch
                {
                }

                //Replace givenname with property values  
                try
                {
                    // Given name and surname are handled independently, so a contact with only one
                    // of them still gets that one written.
                    string congivenName = con_mapiItem.NameInfo.GivenName;
                    if (congivenName.Length > 0)
                    {
                        congivenName = congivenName.Replace("&", "&amp;");
                        startholder = "<GivenName>";
                        stopholder = "</GivenName>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        subString = startholder + "<![CDATA[" + congivenName + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace home faxNumber with property values    
                try
                {
                    // A home fax read from a null HomeFax entry throws inside this block and is
                    // skipped without affecting the home telephone number below.
                    string conhomeFax = con_mapiItem.ElectronicAddresses.HomeFax.FaxNumber;
                    if (conhomeFax.Length > 0)
                    {
                        conhomeFax = conhomeFax.Replace("&", "&amp;");
                        startholder = "<HomeFaxNumber>";
                        stopholder = "</HomeFaxNumber>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conhomeFax + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace home telephone number with property values
                try
                {
                    string conHomeTelephoneNumber = con_mapiItem.Telephones.HomeTelephoneNumber;
                    if (conHomeTelephoneNumber.Length > 0)
                    {
                        conHomeTelephoneNumber = conHomeTelephoneNumber.Replace("&", "&amp;");
                        startholder = "<HomeTelephoneNumber>";
                        stopholder = "</HomeTelephoneNumber>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + conHomeTelephoneNumber + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Replace surname with property values
                try
                {
                    // Surname is the last field replaced before the write, so the write below sees
                    // the template with every field that succeeded.
                    string consurname = con_mapiItem.NameInfo.Surname;
                    if (consurname.Length > 0)
                    {
                        consurname = consurname.Replace("&", "&amp;");
                        startholder = "<Surname>";
                        stopholder = "</Surname>";

                        intstartindex = contactXMLstring.IndexOf(startholder, 0);
                        intendindex = contactXMLstring.IndexOf(stopholder, intstartindex);
                        intendindex = intendindex + stopholder.Length;
                        contactXMLstring = contactXMLstring.Remove(intstartindex, intendindex - intstartindex);
                        subString = string.Empty;
                        
                        subString = startholder + "<![CDATA[" + consurname + "]]>" + stopholder;
                        contactXMLstring = contactXMLstring.Insert(intstartindex, subString);
                    }
                }
                catch
                {
                }

                //Save contact property to a XML File     
                try
                {
                    // The first contact for a path creates the file. Later contacts are appended,
                    // so the fragments simply follow one another with no enclosing element until
                    // FMove wraps them.
                    if (!File.Exists(sXmlFilePath))
                    {
                        // WriteAllBytes with UTF-8 bytes writes no byte order mark, so appended
                        // fragments and the FMove header join without stray marker bytes.
                        File.WriteAllBytes(sXmlFilePath, System.Text.Encoding.UTF8.GetBytes(contactXMLstring));
                        // ContactCount is incremented only after a write returns. A failed write is
                        // swallowed by the catch without being counted, and FMove later writes
                        // this count into the account header.
                        ContactCount++;
                    }
                    else
                    {
                        // AppendAllText writes UTF-8 by default, which keeps appended contacts in
                        // the same encoding as the first one.
                        File.AppendAllText(sXmlFilePath, contactXMLstring);
                        ContactCount++;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
