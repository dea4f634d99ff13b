/*
 * Shows each given contact as a checkable "name <address>" row and, on OK, copies the checked
 * contacts into the public result fields for the caller to read. Rows are added in the same order
 * as the contacts array, so a checked row's index is also an index into Contacts. OnOkClick relies
 * on this to turn checked rows back into addresses and display names, so both result lists stay
 * aligned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.PersonalInfo;

namespace PSTConverterWizard
{
    /// <summary>
    /// Lets the user pick accounts from a long contact list (RefreshResults). OK sets
    /// iButtonPressed to 2 and lists the picked addresses in strUserName and their display names,
    /// index by index, in strAccountsSelected.
    /// </summary>
    public class SearchMails : Form
    {
        /// <summary>
        /// Becomes the window title when the form loads, so the caller may set it after
        /// construction as long as it does so before the form is shown.
        /// </summary>
        public string strMessageBoxCaption = string.Empty;
        public int iListViewSelectedIndex;
        public int iButtonPressed;
        public List<string> strUserName = new List<string>();
        public List<string> strAccountsSelected = new List<string>();

        private readonly Contact[] Contacts;
        private readonly CheckedListBox AccountList = new CheckedListBox();

        /// <summary>
        /// Row i of AccountList is built from contacts[i], and the array is kept in Contacts for
        /// OnOkClick. Adding, removing or sorting rows without doing the same to Contacts would
        /// make the checked indices point at the wrong contacts.
        /// </summary>
        public SearchMails(Contact[] contacts, int mode)
        {
            Contacts = contacts;
            iListViewSelectedIndex = mode;
            AccountList.Dock = DockStyle.Fill;
            AccountList.CheckOnClick = true;
            foreach (Contact contact in contacts)
            {
                AccountList.Items.Add(contact.DisplayName + " <" + Address(contact) + ">");
            }
            Button okButton = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            okButton.Click += delegate { OnOkClick(); };
            Button cancelButton = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(AccountList);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // Setting the title on Load rather than here picks up a caption assigned after the
            // constructor has run.
            Load += delegate { Text = strMessageBoxCaption; };
        }

        private static string Address(Contact contact)
        {
            // Only the first address counts. A contact with no addresses gets an empty string, so
            // its row reads "Name <>" and picking it adds an empty entry to strUserName.
            return contact.EmailAddresses.Count > 0 ? contact.EmailAddresses[0].Address : string.Empty;
        }

        private void OnOkClick()
        {
            // No other shown code sets this field, so it stays 0 when the dialog is cancelled or
            // closed some other way.
            iButtonPressed = 2;
            foreach (int index in AccountList.CheckedIndices)
            {
                strUserName.Add(Address(Contacts[index]));
                strAccountsSelected.Add(Contacts[index].DisplayName);
            }
        }
    }
}
