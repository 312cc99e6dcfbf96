namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// The styles of text in a report.
    /// </summary>
    public enum FileWriterStyle
    {
        Heading,
        Normal,
        Small,
        Error
    }
}
