// Plain stand-in for the outside mail library's PST storage (Aspose.Email), not a PST writer:
// folders and messages are kept in memory, and Create only makes the (empty) file.
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Unicode }

    public class PersonalStorage : System.IDisposable
    {
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            File.Create(path).Dispose();
            return new PersonalStorage();
        }

        public FolderInfo RootFolder { get; } = new FolderInfo(null, string.Empty);

        public MessageStore Store { get; } = new MessageStore();

        /// <summary>
        /// Empty in this stub; the library's Dispose releases the storage file.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class MessageStore
    {
        private string displayName;

        public void ChangeDisplayName(string name)
        {
            displayName = name;
        }
    }

    public class FolderInfo
    {
        private readonly FolderInfo parent;
        private readonly List<FolderInfo> subFolders = new List<FolderInfo>();
        private readonly List<MapiMessage> messages = new List<MapiMessage>();

        internal FolderInfo(FolderInfo parent, string name)
        {
            this.parent = parent;
            DisplayName = name;
        }

        private string DisplayName { get; set; }

        public string ContainerClass { get; } = "IPF.Note";

        public FolderInfo AddSubFolder(string name)
        {
            FolderInfo folder = new FolderInfo(this, name);
            subFolders.Add(folder);
            return folder;
        }

        public FolderInfo GetSubFolder(string name)
        {
            return subFolders.Find(f => f.DisplayName == name);
        }

        /// <summary>
        /// Returns the new message count as its id, where the library returns the added message's
        /// entry id.
        /// </summary>
        public string AddMessage(MapiMessage message)
        {
            messages.Add(message);
            return messages.Count.ToString();
        }

        public string RetrieveFullPath()
        {
            return parent == null ? DisplayName : parent.RetrieveFullPath() + "\\" + DisplayName;
        }
    }
}
