// Stand-in for the program's hidden string table (EmbeddedResources.StringResources). The real
// table is not part of this source and is not decoded here: every id reads back as the same
// generic placeholder, its digits followed by '|' (FileDialog.Filter needs a '|').
namespace EmbeddedResources
{
    public static class StringResources
    {
        public static string ReadString(int id)
        {
            return id.ToString() + "|";
        }
    }
}
