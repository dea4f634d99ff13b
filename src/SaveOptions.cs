namespace PSTConverterWizard
{
    /// <summary>
    /// The wizard modes 24, 25 and 26 that selectedMode is compared with.
    /// </summary>
    public enum SaveOptions
    {
        ExtractAttachment = 24,
        ConvertEmailsToFile = 25,
        ExportContacts = 26
    }
}
