namespace PSTConverterWizard
{
    /// <summary>
    /// The wizard modes that ShowStep compares selectedMode with; elsewhere they are modes 24, 25
    /// and 26.
    /// </summary>
    public enum SaveOptions
    {
        ExtractAttachment = 24,
        ConvertEmailsToFile = 25,
        ExportContacts = 26
    }
}
