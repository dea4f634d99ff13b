using System.IO;

namespace PSTConverterWizard
{
    public enum OPIMType
    {
        MBox
    }

    /// <summary>
    /// Starts the output file of one source file for iSavingType 22.
    /// </summary>
    public static class OpimExporter
    {
        public static void WriteOPIM(string path, OPIMType type)
        {
            File.Create(path).Dispose();
        }
    }
}
