// Plain stand-ins for parts of the outside mail library (Aspose.Email) that this program names
// but does not use for its jobs: the licence (always refused), the mail clients (type names
// only), and contact and calendar items (plain data).
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            // Every call throws in this stub, whatever the stream holds, unlike Aspose.Email,
            // which reads the licence from the stream and applies it.
            throw new InvalidOperationException("No licence can be applied to this replacement.");
        }
    }
}

namespace Aspose.Email.Clients.Imap
{
    /// <summary>
    /// An empty class in this stub, whereas Aspose.Email's IMAP client connects to a server and
    /// works with its folders and messages.
    /// </summary>
    public class ImapClient { }
}

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeMailboxInfo { }

    public class ExchangeFolderInfo { }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient { }
}

namespace Aspose.Email.PersonalInfo
{
    public class Contact
    {
        public string DisplayName { get; set; }
        public List<MailAddress> EmailAddresses { get; } = new List<MailAddress>();
    }
}

namespace Aspose.Email.Mapi
{
    public class MapiContact
    {
        public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; } = new MapiContactProfessionalPropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; } = new MapiContactPersonalInfoPropertySet();
        public BodyContentType BodyType { get; set; }
        public string Body { get; set; }
        public string BodyHtml { get; set; }
    }

    public class MapiContactNamePropertySet
    {
        public string DisplayNamePrefix { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Generation { get; set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string Title { get; set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactPhysicalAddress
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress BusinessFax { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress HomeFax { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email1 { get; } = new MapiContactElectronicAddress();
    }

    public class MapiContactElectronicAddress
    {
        public string FaxNumber { get; set; }
        public string EmailAddress { get; set; }
    }

    public class MapiContactTelephonePropertySet
    {
        public string BusinessTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string Gender { get; set; }
        public string Notes { get; set; }
    }

    public class MapiCalendar
    {
        public string Subject { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsAllDay { get; set; }
        public bool ReminderSet { get; set; }
        public string ReminderFileParameter { get; set; }
        public string Billing { get; set; }
        public string[] Categories { get; set; }
        public string Location { get; set; }
        public string Mileage { get; set; }
    }
}
namespace Aspose.Email.Calendar { }
namespace Aspose.Email.Exchange { }
namespace Aspose.Email.Clients { }
