namespace PSTConverterWizard
{
    /// <summary>
    /// A folder added to the tree: its name and its parent's full path (AddNode).
    /// </summary>
    public class FolderInfoClass
    {
        public string FolderName;
        public string Parent;
    }
}
